using SyneLin.OpenModel.CrossSection;
using Rhino.Geometry;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    [IomType(CrossSectionType.WeldedAsymI)]
    public class RhinoCrossSection_Iwn : RhinoCrossSectionShapeParametric
    {
        [Summary("Upper Flange Width")]
        public double UpperFlangeWidth { get; set; } 

        [Summary("Bottom Flange Width")]
        public double BottomFlangeWidth { get; set; } 

        [Summary("Web Height")]
        public double WebHeight { get; set; } 

        [Summary("Web Thickness")]
        public double WebThickness { get; set; } 

        [Summary("Upper Flange Thickness")]
        public double UpperFlangeThickness { get; set; }

        [Summary("Bottom Flange Thickness")]
        public double BottomFlangeThickness { get; set; }

        public RhinoCrossSection_Iwn() { }
        internal RhinoCrossSection_Iwn(CrossSectionParameter css_Iwn) 
        {
            // Lookups take the first ParameterDouble with an exact Name match, so duplicates
            // resolve to the earliest entry and any missing name throws InvalidOperationException
            // from First.
            var list = css_Iwn.Parameters.OfType<ParameterDouble>().ToList();

            UpperFlangeWidth = list.Where(x => x.Name == "UpperFlangeWidth").Select(x => x.Value).First();
            BottomFlangeWidth = list.Where(x => x.Name == "BottomFlangeWidth").Select(x => x.Value).First();
            WebHeight = list.Where(x => x.Name == "WebHeight").Select(x => x.Value).First();
            WebThickness = list.Where(x => x.Name == "WebThickness").Select(x => x.Value).First();
            UpperFlangeThickness = list.Where(x => x.Name == "UpperFlangeThickness").Select(x => x.Value).First();
            BottomFlangeThickness = list.Where(x => x.Name == "BottomFlangeThickness").Select(x => x.Value).First();
        }

        internal RhinoCrossSection_Iwn(List<double> inputParameters) : base(inputParameters) 
        {
        }

        /// <summary>
        /// Positional order is upper width, bottom width, web height, web thickness, upper
        /// thickness, bottom thickness. Fewer than six items throws ArgumentOutOfRangeException.
        /// </summary>
        public override void FromRhino(List<double> inputParameters)
        {
            UpperFlangeWidth = inputParameters[0];
            BottomFlangeWidth = inputParameters[1];
            WebHeight = inputParameters[2];
            WebThickness = inputParameters[3];
            UpperFlangeThickness = inputParameters[4];
            BottomFlangeThickness = inputParameters[5];
        }

        public override void SetOutlines()
        {            
            // Overall depth from the bottom of the lower flange to the top of the upper flange.
            // Before recentring, the shape spans -webHeigth/2 to +webHeigth/2 in y, with the
            // bottom flange sized by the bottom values and the top flange by the upper values.
            var webHeigth = WebHeight + UpperFlangeThickness + BottomFlangeThickness;

            var pt01 = new Point3d(-BottomFlangeWidth / 2, -webHeigth / 2, 0);
            var pt02 = new Point3d(-BottomFlangeWidth / 2, -webHeigth / 2 + BottomFlangeThickness, 0);
            var pt03 = new Point3d(BottomFlangeWidth / 2, -webHeigth / 2 + BottomFlangeThickness, 0);
            var pt04 = new Point3d(BottomFlangeWidth / 2, -webHeigth / 2, 0);

            var pointList01 = new List<Point3d> { pt01, pt02, pt03, pt04, pt01 };
            PolyCurve crv01 = new PolyCurve();
            for (int i = 0; i < pointList01.Count - 1; i++)
            {
                LineCurve lin = new LineCurve(pointList01[i], pointList01[i + 1]);
                crv01.AppendSegment(lin);
            }

            // The web x offset is written with BottomFlangeWidth, but the expression reduces to
            // -WebThickness/2. The web therefore sits centred on x = 0 whatever the flange widths,
            // and runs from the top of the bottom flange to the underside of the upper flange.
            var pt11 = new Point3d(-BottomFlangeWidth / 2 + (BottomFlangeWidth - WebThickness) / 2, -webHeigth / 2 + BottomFlangeThickness, 0);
            var pt12 = new Point3d(-BottomFlangeWidth / 2 + (BottomFlangeWidth - WebThickness) / 2, webHeigth / 2 - UpperFlangeThickness, 0);
            var pt13 = new Point3d(BottomFlangeWidth / 2 - (BottomFlangeWidth - WebThickness) / 2, webHeigth / 2 - UpperFlangeThickness, 0);
            var pt14 = new Point3d(BottomFlangeWidth / 2 - (BottomFlangeWidth - WebThickness) / 2, -webHeigth / 2 + BottomFlangeThickness, 0);

            var pointList02 = new List<Point3d> { pt11, pt12, pt13, pt14, pt11 };
            PolyCurve crv02 = new PolyCurve();

            for (int i = 0; i < pointList02.Count - 1; i++)
            {
                LineCurve lin = new LineCurve(pointList02[i], pointList02[i + 1]);
                crv02.AppendSegment(lin);
            }

            // The top flange uses UpperFlangeWidth and UpperFlangeThickness and shares its lower
            // edge with the top of the web.
            var pt21 = new Point3d(-UpperFlangeWidth / 2, webHeigth / 2 - UpperFlangeThickness, 0);
            var pt22 = new Point3d(-UpperFlangeWidth / 2, webHeigth / 2, 0);
            var pt23 = new Point3d(UpperFlangeWidth / 2, webHeigth / 2, 0);
            var pt24 = new Point3d(UpperFlangeWidth / 2, webHeigth / 2 - UpperFlangeThickness, 0);

            var pointList03 = new List<Point3d> { pt21, pt22, pt23, pt24, pt21 };
            PolyCurve crv03 = new PolyCurve();

            for (int i = 0; i < pointList03.Count - 1; i++)
            {
                LineCurve lin = new LineCurve(pointList03[i], pointList03[i + 1]);
                crv03.AppendSegment(lin);
            }

            _outline = new List<PolyCurve> { crv01, crv02, crv03 };

            // Worked example: upper flange 200 x 20, bottom flange 300 x 20, web 300 x 10, total
            // depth 340. Areas are 4000 at y 160, 6000 at y -160 and 3000 at y 0. The centroid y
            // is (640000 - 960000) / 13000 ≈ -24.6, so every curve is shifted up by about 24.6 and
            // the origin ends at the centroid.
            var mp = AreaMassProperties.Compute(_outline);
            var translation = Transform.Translation(-mp.Centroid.X, -mp.Centroid.Y, -mp.Centroid.Z);

            foreach (var pl in _outline)
            {
                pl.Transform(translation);
            }

        }

        internal override void SetCrossSectionShape(CrossSectionParameter css)
        {
            // Argument order mirrors FromRhino's positional order, so the two stay consistent only
            // while both lists keep the same sequence.
            CrossSectionFactory.FillWeldedAsymI(css, UpperFlangeWidth, BottomFlangeWidth, WebHeight, WebThickness, UpperFlangeThickness, BottomFlangeThickness);

        }
    }
}
