using SyneLin.OpenModel.CrossSection;
using Rhino.Geometry;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    [IomType(SyneLin.OpenModel.CrossSection.CrossSectionType.RolledI)]
    public class RhinoCrossSection_I : RhinoCrossSectionShapeParametric
    {
        [Summary("Height")]
        public double H { get; set; }
        [Summary("Width")]
        public double B { get; set; }
        [Summary("Web Thickness")]
        public double S { get; set; }
        [Summary("Flange Thickness")]
        public double T { get; set; }

        public RhinoCrossSection_I() { }


        #region Input/Output methods

        // Convert CrossSectionParameter to RhinoCrossSection_I
        internal RhinoCrossSection_I(CrossSectionParameter css_I)
        {
            // The parameter names differ in case from the properties: S comes from "s" and T from
            // "t". A missing name makes First() throw.
            List<ParameterDouble> parameters = css_I.Parameters.OfType<ParameterDouble>().ToList();

            H = parameters
                .Where(x => x.Name == "H")
                .Select(x => x.Value)
                .First();

            B = parameters
                .Where(x => x.Name == "B")
                .Select(x => x.Value)
                .First();

            S = parameters
                .Where(x => x.Name == "s")
                .Select(x => x.Value)
                .First();

            T = parameters
                .Where(x => x.Name == "t")
                .Select(x => x.Value)
                .First();
        }


        // Convert List of input values to RhinoCrossSection_I
        internal RhinoCrossSection_I(List<double> inputParameters) : base(inputParameters) { }


        /// <summary>
        /// Index order is H, B, S, T, and a shorter list throws ArgumentOutOfRangeException.
        /// </summary>
        public override void FromRhino(List<double> inputParameters)
        {
            H = inputParameters[0];
            B = inputParameters[1];
            S = inputParameters[2];
            T = inputParameters[3];
        }


        #endregion


        #region Outline methods

        // Set the outline curves
        public override void SetOutlines()
        {
            // Fill coordinates
            double Htot = H / 2;
            // All offsets are half sizes measured from the origin, and Hweb holds half the web
            // thickness S. With H = 200, B = 100, S = 6 and T = 10 the values are Htot = 100, Btot
            // = 50, Hweb = 3 and Hin = 90.
            double Btot = B / 2;
            double Hweb = S / 2;
            double Hin = Htot - T;

            // Points run from the bottom left corner up the left side, in along the lower flange
            // to the web, up the web, and out along the upper flange. They then go around the
            // right side in mirror order.
            Point3d p1 = new Point3d(-Btot, -Htot, 0);
            Point3d p2 = new Point3d(-Btot, -Hin, 0);
            Point3d p3 = new Point3d(-Hweb, -Hin, 0);
            Point3d p4 = new Point3d(-Hweb, Hin, 0);
            Point3d p5 = new Point3d(-Btot, Hin, 0);
            Point3d p6 = new Point3d(-Btot, Htot, 0);
            Point3d p7 = new Point3d(Btot, Htot, 0);
            Point3d p8 = new Point3d(Btot, Hin, 0);
            Point3d p9 = new Point3d(Hweb, Hin, 0);
            Point3d p10 = new Point3d(Hweb, -Hin, 0);
            Point3d p11 = new Point3d(Btot, -Hin, 0);
            Point3d p12 = new Point3d(Btot, -Htot, 0);

            // p1 is appended again so the loop closes the shape with a twelfth segment from p12
            // back to p1.
            List<Point3d> outlinePoints = new List<Point3d>
                {p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p1};

            PolyCurve plineCurvePL = new PolyCurve();

            for (int i = 0; i < outlinePoints.Count - 1; i++)
            {
                LineCurve lineCurvePL = new LineCurve(outlinePoints[i], outlinePoints[i + 1]);
                plineCurvePL.AppendSegment(lineCurvePL);
            }

            _outline = new List<PolyCurve>() { plineCurvePL };
        }

        internal override void SetCrossSectionShape(CrossSectionParameter css)
        {
            CrossSectionFactory.FillRolledI(css, B, H, S, T, 0.0, 0.0, 0.0);
        }

        #endregion
    }
}
