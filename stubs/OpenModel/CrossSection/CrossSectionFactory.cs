// Stand-in for the Open Model library: fills a parametric cross-section with its type and named dimensions.
namespace SyneLin.OpenModel.CrossSection
{
	public static class CrossSectionFactory
	{
		public static void FillCircle(CrossSectionParameter css, double D) => Fill(css, CrossSectionType.Circle, ("D", D));

		public static void FillRectangle(CrossSectionParameter css, double B, double D) => Fill(css, CrossSectionType.Rectangle, ("B", B), ("D", D));

		public static void FillRolledRHS(CrossSectionParameter css, double D, double B, double t, double r1, double r2, double d) =>
			Fill(css, CrossSectionType.RolledRHS, ("D", D), ("B", B), ("t", t), ("r1", r1), ("r2", r2), ("d", d));

		public static void FillRolledAngle(CrossSectionParameter css, double B, double D, double t, double rw, double r2) =>
			Fill(css, CrossSectionType.Angle, ("B", B), ("D", D), ("t", t), ("rw", rw), ("r2", r2));

		public static void FillWeldedBoxFlange(CrossSectionParameter css, double upperFlangeWidth, double bottomFlangeWidth, double webHeight, double webDistance, double webThickness, double upperFlangeThickness, double bottomFlangeThickness) =>
			Fill(css, CrossSectionType.BoxFlange, ("UpperFlangeWidth", upperFlangeWidth), ("BottomFlangeWidth", bottomFlangeWidth), ("WebHeight", webHeight),
				("WebDistance", webDistance), ("WebThickness", webThickness), ("UpperFlangeThickness", upperFlangeThickness), ("BottomFlangeThickness", bottomFlangeThickness));

		public static void FillColdFormedRegularPolygon(CrossSectionParameter css, double radius, int number, double thickness, double insideRadius)
		{
			Fill(css, CrossSectionType.CFPolygon, ("Radius", radius), ("Thickness", thickness), ("InsideRadius", insideRadius));
			css.Parameters.Add(new ParameterInt { Name = "Number", Value = number });
		}

		public static void FillRolledCHS(CrossSectionParameter css, double R, double t) => Fill(css, CrossSectionType.RolledCHS, ("R", R), ("t", t));

		/// <summary>The taper of the flanges is kept; whether they are sloped is not.</summary>
		public static void FillRolledChannel(CrossSectionParameter css, double B, double D, double tw, double tf, double rw, double rf, double tapperF, bool slopedFlanges) =>
			Fill(css, CrossSectionType.RolledU, ("B", B), ("D", D), ("tw", tw), ("tf", tf), ("rw", rw), ("rf", rf), ("tapperF", tapperF));

		/// <summary>The root radius and flange taper (the last three values) are not kept.</summary>
		public static void FillRolledI(CrossSectionParameter css, double B, double H, double s, double t, double r, double r1, double tapperF) =>
			Fill(css, CrossSectionType.RolledI, ("B", B), ("H", H), ("s", s), ("t", t));

		public static void FillWeldedI(CrossSectionParameter css, double flangeWidth, double webHeight, double webThickness, double flangeThickness) =>
			Fill(css, CrossSectionType.WeldedI, ("FlangeWidth", flangeWidth), ("WebHeight", webHeight), ("WebThickness", webThickness), ("FlangeThickness", flangeThickness));

		public static void FillWeldedAsymI(CrossSectionParameter css, double upperFlangeWidth, double bottomFlangeWidth, double webHeight, double webThickness, double upperFlangeThickness, double bottomFlangeThickness) =>
			Fill(css, CrossSectionType.WeldedAsymI, ("UpperFlangeWidth", upperFlangeWidth), ("BottomFlangeWidth", bottomFlangeWidth), ("WebHeight", webHeight),
				("WebThickness", webThickness), ("UpperFlangeThickness", upperFlangeThickness), ("BottomFlangeThickness", bottomFlangeThickness));

		/// <summary>A section of the library, known by its unique name.</summary>
		public static void FillLibraryShape(CrossSectionParameter css, string uniqueName)
		{
			css.CrossSectionType = CrossSectionType.LibParamCrossSection;
			css.Parameters.Add(new ParameterString { Name = "UniqueName", Value = uniqueName });
		}

		private static void Fill(CrossSectionParameter css, CrossSectionType type, params (string Name, double Value)[] parameters)
		{
			css.CrossSectionType = type;
			foreach ((string name, double value) in parameters)
			{
				css.Parameters.Add(new ParameterDouble { Name = name, Value = value });
			}
		}
	}
}
