/*
 * Describes a rolled channel by depth, width, web and flange thicknesses, two radii and a flange
 * taper. The values are filled from named double parameters or a positional list and written back
 * with CrossSectionFactory.FillRolledChannel. SetOutlines first makes sure Xc, the distance from
 * the back of the web to the centroid, is set. It then draws an eight-corner closed polyline with
 * that centroid at x = 0 and the depth centred on y = 0. The radii and the taper are passed on to
 * the factory but play no part in the outline or in Xc.
 */
using SyneLin.OpenModel.CrossSection;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    [IomType(SyneLin.OpenModel.CrossSection.CrossSectionType.RolledU)]
    public class RhinoCrossSection_Channel : RhinoCrossSectionShapeParametric
    {
        [Summary("Depth")]
        public double D { get; set; }
        [Summary("Width")]
        public double B { get; set; }
        [Summary("Web Thickness")]
        public double tw { get; set; }
        [Summary("Flange Thickness")]
        public double tf { get; set; }
        [Summary("Web-flange radius")]
        public double rw { get; set; }
        [Summary("Flange bevel radius")]
        public double rf { get; set; }

        public double tapperF { get; set; }

        public double Xc { get; set; }

        public RhinoCrossSection_Channel() { }


        #region Input/Ouput methods


        // Convert CrossSectionParameter to RhinoCrossSection_Channel
        internal RhinoCrossSection_Channel(CrossSectionParameter css_Channel)
        {
            // Each of the seven properties takes the first ParameterDouble with the matching name,
            // and a missing name makes First() throw.
            List<ParameterDouble> parameters = css_Channel.Parameters.OfType<ParameterDouble>().ToList();

            D = parameters
                .Where(x => x.Name == "D")
                .Select(x => x.Value)
                .First();

            B = parameters
                .Where(x => x.Name == "B")
                .Select(x => x.Value)
                .First();

            tw = parameters
                .Where(x => x.Name == "tw")
                .Select(x => x.Value)
                .First();

            tf = parameters
                .Where(x => x.Name == "tf")
                .Select(x => x.Value)
                .First();

            rf = parameters
                .Where(x => x.Name == "rf")
                .Select(x => x.Value)
                .First();

            rw = parameters
                .Where(x => x.Name == "rw")
                .Select(x => x.Value)
                .First();

            tapperF = parameters
                .Where(x => x.Name == "tapperF")
                .Select(x => x.Value)
                .First();
        }


        // Convert List of input values to RhinoCrossSection_Channel
        internal RhinoCrossSection_Channel(List<Double> inputParameters) : base(inputParameters) { }


        /// <summary>
        /// Index order is D, B, tw, tf, rw, rf, tapperF, so seven values are needed; Xc is not set
        /// here.
        /// </summary>
        public override void FromRhino(List<Double> inputParameters)
        {
            D = inputParameters[0];
            B = inputParameters[1];
            tw = inputParameters[2];
            tf = inputParameters[3];
            rw = inputParameters[4];
            rf = inputParameters[5];
            tapperF = inputParameters[6];
        }


        #endregion


        #region Outline methods

        /// <summary>
        /// Area of two full-width flanges plus the web between them, without radii: D = 200, B =
        /// 80, tw = 8, tf = 12 gives 1920 + 1408 = 3328.
        /// </summary>
        private double CalculateArea() { return (2.0 * B * tf) + (D - 2.0 * tf) * tw; }


        // Pick up information if the center line coincides with the center of gravity - if not, calculate Xc
        private void CalculateXc()
        {
            double A = CalculateArea();
            // First moment about the back of the web divided by the area. The flanges contribute
            // tf·B² and the web tw²·(D − 2tf)/2, so the numbers above give (76800 + 5632) / 3328 ≈
            // 24.77.
            Xc = (2 * tf * Math.Pow(B, 2) / 2 + Math.Pow(tw, 2) * (D - 2 * tf) / 2) / A;
        }


        // Set the outline curves
        public override void SetOutlines()
        {
            // Xc is computed only while it is zero, so a nonzero value already held is used as it
            // stands.
            if (Xc == 0) { CalculateXc(); }


            // Fill coordinates
            double Htot = D / 2;
            double Btot = B - Xc;
            double Hin = Htot - tf;
            // p5 and p6 sit at x = tw − Xc, the inner face of the web, so the web is tw wide
            // between x = −Xc and that face, while the flanges reach out to x = B − Xc.
            double Bin = Xc - tw;

            // Corners run up the back of the web, out along the top flange, in to the web face,
            // down it, out along the bottom flange and back.
            Point3d p1 = new Point3d(-Xc, -Htot, 0);
            Point3d p2 = new Point3d(-Xc, Htot, 0);
            Point3d p3 = new Point3d(Btot, Htot, 0);
            Point3d p4 = new Point3d(Btot, Hin, 0);
            Point3d p5 = new Point3d(-Bin, Hin, 0);
            Point3d p6 = new Point3d(-Bin, -Hin, 0);
            Point3d p7 = new Point3d(Btot, -Hin, 0);
            Point3d p8 = new Point3d(Btot, -Htot, 0);

            // p1 is repeated at the end so the loop adds a closing segment from p8 back to p1,
            // giving eight line segments.
            List<Point3d> outlinePoints = new List<Point3d> { p1, p2, p3, p4, p5, p6, p7, p8, p1 };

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
            CrossSectionFactory.FillRolledChannel(css, B, D, tw, tf, rw, rf, tapperF, false);
        }

        #endregion
    }
}
