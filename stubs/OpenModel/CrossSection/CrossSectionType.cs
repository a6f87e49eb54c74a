// Stand-in for the Open Model library: the kinds of cross-section.
namespace SyneLin.OpenModel.CrossSection
{
	public enum CrossSectionType
	{
		General,
		RolledI,
		RolledU,
		RolledRHS,
		RolledCHS,
		Angle,
		TrI,
		BoxFlange,
		WeldedI,
		WeldedAsymI,
		Circle,
		Rectangle,
		CFPolygon,
		LibParamCrossSection,
		CustomCrossSection,
		N1001_Catalogue = 1001,
	}
}
