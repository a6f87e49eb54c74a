using SyneLin.OpenModel.CrossSection;
using Rhino.Geometry;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    [IomType(CrossSectionType.WeldedI)]
    public class RhinoCrossSection_Iw : RhinoCrossSectionShapeParametric
    {
        [Summary("Flange Width")]
        public double FlangeWidth { get; set; } 

        [Summary("Web Height")]
        public double WebHeight { get; set; } 

        [Summary("Web Thickness")]
        public double WebThickness { get; set; }

        [Summary("Flange Thickness")]
        public double FlangeThickness { get; set; }

        public RhinoCrossSection_Iw() { }

        internal RhinoCrossSection_Iw(CrossSectionParameter css_Iwn) 
        {
            // Only ParameterDouble entries are kept. Each lookup takes the first entry whose Name
            // matches exactly, so a duplicate name resolves to the earliest entry and a missing
            // name makes First throw InvalidOperationException.
            var list = css_Iwn.Parameters.OfType<ParameterDouble>().ToList();

            FlangeWidth = list.Where(x => x.Name == "FlangeWidth").Select(x => x.Value).First();
            WebHeight = list.Where(x => x.Name == "WebHeight").Select(x => x.Value).First();
            WebThickness = list.Where(x => x.Name == "WebThickness").Select(x => x.Value).First();
            FlangeThickness = list.Where(x => x.Name == "FlangeThickness").Select(x => x.Value).First();
        }
        internal RhinoCrossSection_Iw(List<double> inputParameters) : base(inputParameters)
        {
        }

        /// <summary>
        /// Reads by position, not by name: index 0 is flange width, 1 web height, 2 web thickness,
        /// 3 flange thickness. A list with fewer than four items throws
        /// ArgumentOutOfRangeException, and extra items are ignored.
        /// </summary>
        public override void FromRhino(List<double> inputParameters)
        {
            FlangeWidth = inputParameters[0];
            WebHeight = inputParameters[1];
            WebThickness = inputParameters[2];
            FlangeThickness = inputParameters[3];
        }

        public override void SetOutlines()
        {
            // This is the overall section depth: clear web height plus both flanges. For example,
            // WebHeight 300 and FlangeThickness 20 give 340, so the bottom flange spans y -170 to
            // -150, the web -150 to 150 and the top flange 150 to 170.
            var webHeigth = WebHeight + FlangeThickness * 2;

            var pt01 = new Point3d(-FlangeWidth / 2, -webHeigth / 2, 0);
            var pt02 = new Point3d(-FlangeWidth / 2, -webHeigth / 2 + FlangeThickness, 0);
            var pt03 = new Point3d(FlangeWidth / 2, -webHeigth / 2 + FlangeThickness, 0);
            var pt04 = new Point3d(FlangeWidth / 2, -webHeigth / 2, 0);

            // Repeating pt01 at the end closes the loop, so four segments are appended and each
            // rectangle is a closed PolyCurve.
            var pointList01 = new List<Point3d> { pt01, pt02, pt03, pt04, pt01 };
            PolyCurve crv01 = new PolyCurve();
            for (int i = 0; i < pointList01.Count - 1; i++)
            {
                LineCurve lin = new LineCurve(pointList01[i], pointList01[i + 1]);
                crv01.AppendSegment(lin);
            }

            // -FlangeWidth/2 + (FlangeWidth - WebThickness)/2 reduces to -WebThickness/2, which
            // centres the web on x = 0; for example, width 200 and thickness 10 give -100 + 95 =
            // -5.
            var pt11 = new Point3d(-FlangeWidth / 2 + (FlangeWidth - WebThickness) / 2, -webHeigth / 2 + FlangeThickness, 0);
            var pt12 = new Point3d(-FlangeWidth / 2 + (FlangeWidth - WebThickness) / 2, webHeigth / 2 - FlangeThickness, 0);
            var pt13 = new Point3d(FlangeWidth / 2 - (FlangeWidth - WebThickness) / 2, webHeigth / 2 - FlangeThickness, 0);
            var pt14 = new Point3d(FlangeWidth / 2 - (FlangeWidth - WebThickness) / 2, -webHeigth / 2 + FlangeThickness, 0);

            var pointList02 = new List<Point3d> { pt11, pt12, pt13, pt14, pt11 };
            PolyCurve crv02 = new PolyCurve();

            for (int i = 0; i < pointList02.Count - 1; i++)
            {
                LineCurve lin = new LineCurve(pointList02[i], pointList02[i + 1]);
                crv02.AppendSegment(lin);
            }

            var pt21 = new Point3d(-FlangeWidth / 2, webHeigth / 2 - FlangeThickness, 0);
            var pt22 = new Point3d(-FlangeWidth / 2, webHeigth / 2, 0);
            var pt23 = new Point3d(FlangeWidth / 2, webHeigth / 2, 0);
            var pt24 = new Point3d(FlangeWidth / 2, webHeigth / 2 - FlangeThickness, 0);

            var pointList03 = new List<Point3d> { pt21, pt22, pt23, pt24, pt21 };
            PolyCurve crv03 = new PolyCurve();

            for (int i = 0; i < pointList03.Count - 1; i++)
            {
                LineCurve lin = new LineCurve(pointList03[i], pointList03[i + 1]);
                crv03.AppendSegment(lin);
            }

            _outline = new List<PolyCurve> { crv01, crv02, crv03 };

            // The layout is symmetric about both axes, so the computed centroid lies at the origin
            // and the translation is close to zero; the step still runs so the outlines end
            // centred on the area centroid.
            var mp = AreaMassProperties.Compute(_outline);
            var translation = Transform.Translation(-mp.Centroid.X, -mp.Centroid.Y, -mp.Centroid.Z);

            foreach (var pl in _outline)
            {
                pl.Transform(translation);
            }            
        }

        internal override void SetCrossSectionShape(CrossSectionParameter css)
        {
            // Argument order is width, web height, web thickness, flange thickness, the same order
            // FromRhino reads.
            CrossSectionFactory.FillWeldedI(css, FlangeWidth, WebHeight, WebThickness, FlangeThickness);
        }
    }
}
