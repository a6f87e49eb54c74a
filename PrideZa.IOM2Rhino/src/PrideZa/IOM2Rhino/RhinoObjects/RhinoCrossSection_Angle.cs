/*
 * Converts two parametric cross-section kinds, a rolled angle and a welded box flange, between IOM
 * parameter sets, a positional list of doubles and Rhino outline curves. Dimensions arrive either
 * through the IOM constructor, which looks each value up by name, or through FromRhino, which
 * reads them by index. SetOutlines turns the current dimensions into closed polycurves stored in
 * _outline, with the origin at the section's centroid. SetCrossSectionShape passes the same
 * dimensions to CrossSectionFactory to fill an IOM section. The properties are the only state
 * these steps share, so SetOutlines reflects whatever values were set last.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Geometry = Rhino.Geometry;

using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    #region Parametric

    #region ANGLE
    
    /// <summary>
    /// An L section whose leg of length B lies along x and whose leg of length D lies along y, both
    /// of thickness t. The outline uses only D, B and t; rw and r2 are passed on only to the
    /// factory.
    /// </summary>
    [IomType(CrossSectionType.Angle)]
    public class RhinoCrossSection_Angle : RhinoCrossSectionShapeParametric
    {
        /// <summary>
        /// Centroid offsets, measured from the outer corner of the legs.
        /// </summary>
        private double Xc, Yc;

        [Summary("Depth")]
        public double D { get; set; }
        [Summary("Width")]
        public double B { get; set; }
        [Summary("Thickness")]
        public double t { get; set; }
        [Summary("Web-flange radius")]
        public double rw { get; set; }
        [Summary("Flange bevel radius")]
        public double r2 { get; set; }

        public RhinoCrossSection_Angle() : base() { }

        /// <summary>
        /// Construct it from IOM
        /// </summary>
        /// <param name="css_Angle"></param>
        internal RhinoCrossSection_Angle(CrossSectionParameter css_Angle)
        {
            // Only double-valued parameters are searched. Each First() lookup throws
            // InvalidOperationException when no parameter has that exact, case-sensitive name, so
            // an IOM section missing any of the five names cannot be loaded.
            List<ParameterDouble>
                pds = css_Angle.Parameters.OfType<ParameterDouble>().ToList();

            this.D = (from x in pds where x.Name == "D" select x.Value).First();
            this.B = (from x in pds where x.Name == "B" select x.Value).First();
            this.t = (from x in pds where x.Name == "t" select x.Value).First();
            this.r2 = (from x in pds where x.Name == "r2" select x.Value).First();
            this.rw = (from x in pds where x.Name == "rw" select x.Value).First();
        }

        internal RhinoCrossSection_Angle(List<double> inputParameters) : base(inputParameters) { }

        /// <summary>
        /// Reads by position, so the list must hold at least five values in the order D, B, t, rw,
        /// r2. A shorter list throws ArgumentOutOfRangeException.
        /// </summary>
        public override void FromRhino(List<double> inputParameters)
        {
            this.D = inputParameters[0];
            this.B = inputParameters[1];
            this.t = inputParameters[2];
            this.rw = inputParameters[3];
            this.r2 = inputParameters[4];
        }

        /// <summary>
        /// This is the centroid's distance from the outer face of the vertical leg. It weights the
        /// horizontal leg (area B·t, centre at B/2) against the remainder of the vertical leg (area
        /// (D−t)·t, centre at t/2), giving (B² + D·t − t²) / (2·(B + D − t)). For B = D = 100 and t
        /// = 10 this is 10900 / 380 ≈ 28.68.
        /// </summary>
        private void CalculateXc()
        {
            this.Xc = (Math.Pow(this.B, 2) + ((this.D * this.t) - Math.Pow(this.t, 2))) /
                (2 * (this.B + (this.D - this.t)));
        }

        /// <summary>
        /// Uses the same weighting along y with B and D swapped. For D = 150, B = 100 and t = 10 it
        /// gives (22500 + 1000 − 100) / 480 = 48.75.
        /// </summary>
        private void CalculateYc()
        {
            this.Yc = (Math.Pow(this.D, 2) + ((this.B * this.t) - Math.Pow(this.t, 2))) /
                (2 * (this.B + (this.D - this.t)));
        }

        public override void SetOutlines()
        {
            // The offsets are computed from the current D, B and t on each call.
            CalculateXc();
            CalculateYc();

            // Yc1 and Xc1 reach from the centroid to the far ends of the legs, and Xc2 and Yc2
            // reach to the inner leg faces. The corners below are therefore measured from the
            // centroid.
            double Yc1 = this.D - this.Yc;
            double Xc1 = this.B - this.Xc;
            double Xc2 = this.Xc - this.t;
            double Yc2 = this.Yc - this.t;

            // The six corners run from the outer corner up the vertical leg, across its tip, down
            // to the inner corner, along the horizontal leg and back to the bottom edge.
            Geometry.Point3d P1 = new Geometry.Point3d(-this.Xc, -this.Yc, 0);
            Geometry.Point3d P2 = new Geometry.Point3d(-this.Xc, Yc1, 0);
            Geometry.Point3d P3 = new Geometry.Point3d(-Xc2, Yc1, 0);
            Geometry.Point3d P4 = new Geometry.Point3d(-Xc2, -Yc2, 0);
            Geometry.Point3d P5 = new Geometry.Point3d(Xc1, -Yc2, 0);
            Geometry.Point3d P6 = new Geometry.Point3d(Xc1, -this.Yc, 0);

            // Repeating P1 at the end lets the loop below close the outline, giving six line
            // segments.
            List<Geometry.Point3d> pls = new List<Geometry.Point3d>
            { P1, P2, P3, P4, P5, P6, P1};

            Geometry.PolyCurve plc = new Geometry.PolyCurve();
            for (int i = 0; i < (pls.Count - 1); i++)
            {
                Geometry.LineCurve line = new Geometry.LineCurve(pls[i], pls[i + 1]);
                plc.AppendSegment(line);
            }

            this._outline = new List<Geometry.PolyCurve> { plc };
        }

        internal override void SetCrossSectionShape(CrossSectionParameter css)
        {
            // The factory takes the width before the depth, which is the reverse of the property
            // order used here.
            CrossSectionFactory.FillRolledAngle(css, this.B, this.D, this.t, this.rw, this.r2);
        }
    }

    #endregion
    
    #region BOXFLANGE

    /// <summary>
    /// Two flanges joined by two webs. The outline is built as four separate closed rectangles, not
    /// one merged boundary.
    /// </summary>
    [IomType(CrossSectionType.BoxFlange)]
    public class RhinoCrossSection_BoxFl : RhinoCrossSectionShapeParametric
    {
        [Summary("Upper Flange Width")]
        public double UpperFlangeWidth { get; set; }
        [Summary("Bottom Flange Width")]
        public double BottomFlangeWidth { get; set; }
        [Summary("Web Height")]
        public double WebHeight { get; set; }
        [Summary("Web Distance")]
        public double WebDistance { get; set; }
        [Summary("Web Thickness")]
        public double WebThickness { get; set; }
        [Summary("Upper Flange Thickness")]
        public double UpperFlangeThickness { get; set; }
        [Summary("Bottom Flange Thickness")]
        public double BottomFlangeThickness { get; set; }

        public RhinoCrossSection_BoxFl() : base() { }

        /// <summary>
        /// Construct it from IOM
        /// </summary>
        /// <param name="css_BoxFl"></param>
        internal RhinoCrossSection_BoxFl(CrossSectionParameter css_BoxFl)
        {
            // As with the angle section, each name must exist among the double parameters or
            // First() throws.
            List<ParameterDouble>
                pds = css_BoxFl.Parameters.OfType<ParameterDouble>().ToList();
            this.UpperFlangeWidth = (from x in pds where x.Name == "UpperFlangeWidth" select x.Value).First();
            this.BottomFlangeWidth = (from x in pds where x.Name == "BottomFlangeWidth" select x.Value).First();
            this.WebHeight = (from x in pds where x.Name == "WebHeight" select x.Value).First();
            this.WebDistance = (from x in pds where x.Name == "WebDistance" select x.Value).First();
            this.WebThickness = (from x in pds where x.Name == "WebThickness" select x.Value).First();
            this.UpperFlangeThickness = (from x in pds where x.Name == "UpperFlangeThickness" select x.Value).First();
            this.BottomFlangeThickness = (from x in pds where x.Name == "BottomFlangeThickness" select x.Value).First();

        }

        internal RhinoCrossSection_BoxFl(List<double> inputParameters) : base(inputParameters) { }

        /// <summary>
        /// Positional: at least seven values in the order of the assignments below.
        /// </summary>
        public override void FromRhino(List<double> inputParameters)
        {
            this.UpperFlangeWidth = inputParameters[0];
            this.BottomFlangeWidth = inputParameters[1];
            this.WebHeight = inputParameters[2];
            this.WebDistance = inputParameters[3];
            this.WebThickness = inputParameters[4];
            this.UpperFlangeThickness = inputParameters[5];
            this.BottomFlangeThickness = inputParameters[6];
        }

        public override void SetOutlines()
        {

            // This is the overall height. The section is first laid out symmetric about y = 0 with
            // this height, then moved to its centroid.
            double h = this.WebHeight + this.UpperFlangeThickness + this.BottomFlangeThickness;
            // The subtraction and addition of 2·WebThickness cancel, so t is the smaller of the
            // outer width across both webs (WebDistance + 2·WebThickness) and the narrower flange.
            // With WebDistance 200, WebThickness 10 and flanges of 300 and 250, t = 220.
            double t = Math.Min(this.WebDistance + this.WebThickness * 2, Math.Min(this.UpperFlangeWidth, this.BottomFlangeWidth)) - this.WebThickness * 2 + this.WebThickness * 2;

            // Bottom Flange
            Geometry.Point3d B1 = new Geometry.Point3d(-this.BottomFlangeWidth / 2, -h / 2, 0);
            Geometry.Point3d B2 = new Geometry.Point3d(-this.BottomFlangeWidth / 2, -h / 2 + this.BottomFlangeThickness, 0);
            Geometry.Point3d B3 = new Geometry.Point3d(this.BottomFlangeWidth / 2, -h / 2 + this.BottomFlangeThickness, 0);
            Geometry.Point3d B4 = new Geometry.Point3d(this.BottomFlangeWidth / 2, -h / 2, 0);

            List<Geometry.Point3d> B = new List<Geometry.Point3d>
            { B1, B2, B3, B4, B1};

            Geometry.PolyCurve bottompc = new Geometry.PolyCurve();
            for (int i = 0; i < (B.Count - 1); i++)
            {
                Geometry.LineCurve line = new Geometry.LineCurve(B[i], B[i + 1]);
                bottompc.AppendSegment(line);
            }

            //Left Web
            Geometry.Point3d L1 = new Geometry.Point3d(-this.BottomFlangeWidth / 2 + (this.BottomFlangeWidth - t) / 2, -h / 2 + this.BottomFlangeThickness, 0);
            Geometry.Point3d L2 = new Geometry.Point3d(-this.BottomFlangeWidth / 2 + (this.BottomFlangeWidth - t) / 2, h / 2 - this.UpperFlangeThickness, 0);
            Geometry.Point3d L3 = new Geometry.Point3d(-this.BottomFlangeWidth / 2 + (this.BottomFlangeWidth - t) / 2 + this.WebThickness, h / 2 - this.UpperFlangeThickness, 0);
            Geometry.Point3d L4 = new Geometry.Point3d(-this.BottomFlangeWidth / 2 + (this.BottomFlangeWidth - t) / 2 + this.WebThickness, -h / 2 + this.BottomFlangeThickness, 0);
            List<Geometry.Point3d> LW = new List<Geometry.Point3d>
            { L1, L2, L3, L4, L1 };

            Geometry.PolyCurve leftweb = new Geometry.PolyCurve();
            for (int i = 0; i < (LW.Count - 1); i++)
            {
                Geometry.LineCurve line = new Geometry.LineCurve(LW[i], LW[i + 1]);
                leftweb.AppendSegment(line);
            }

            // Right Web
            Geometry.Point3d R1 = new Geometry.Point3d(this.BottomFlangeWidth / 2 - (this.BottomFlangeWidth - t) / 2, -h / 2 + this.BottomFlangeThickness, 0);
            Geometry.Point3d R2 = new Geometry.Point3d(this.BottomFlangeWidth / 2 - (this.BottomFlangeWidth - t) / 2, h / 2 - this.UpperFlangeThickness, 0);
            Geometry.Point3d R3 = new Geometry.Point3d(this.BottomFlangeWidth / 2 - (this.BottomFlangeWidth - t) / 2 - this.WebThickness, h / 2 - this.UpperFlangeThickness, 0);
            Geometry.Point3d R4 = new Geometry.Point3d(this.BottomFlangeWidth / 2 - (this.BottomFlangeWidth - t) / 2 - this.WebThickness, -h / 2 + this.BottomFlangeThickness, 0);
            List<Geometry.Point3d> RW = new List<Geometry.Point3d>
            { R1, R2, R3, R4, R1 };

            Geometry.PolyCurve rightweb = new Geometry.PolyCurve();
            for (int i = 0; i < (RW.Count - 1); i++)
            {
                Geometry.LineCurve line = new Geometry.LineCurve(RW[i], RW[i + 1]);
                rightweb.AppendSegment(line);
            }

            // Top Flange
            Geometry.Point3d T1 = new Geometry.Point3d(-this.UpperFlangeWidth / 2, h / 2 - this.UpperFlangeThickness, 0);
            Geometry.Point3d T2 = new Geometry.Point3d(-this.UpperFlangeWidth / 2, h / 2, 0);
            Geometry.Point3d T3 = new Geometry.Point3d(this.UpperFlangeWidth / 2, h / 2, 0);
            Geometry.Point3d T4 = new Geometry.Point3d(this.UpperFlangeWidth / 2, h / 2 - this.UpperFlangeThickness, 0);

            List<Geometry.Point3d> T = new List<Geometry.Point3d>
            { T1, T2, T3, T4, T1};

            Geometry.PolyCurve topflange = new Geometry.PolyCurve();
            for (int i = 0; i < (T.Count - 1); i++)
            {
                Geometry.LineCurve line = new Geometry.LineCurve(T[i], T[i + 1]);
                topflange.AppendSegment(line);
            }

            // The list order is bottom flange, left web, right web, top flange.
            this._outline = new List<Geometry.PolyCurve> { bottompc, leftweb, rightweb, topflange };

            // The area centroid of all four rectangles is computed, and every curve is translated
            // in place by its negative. This puts the origin at the centroid even when the flanges
            // differ, whereas the angle section computes its centroid by formula.
            var areaCenter = Geometry.AreaMassProperties.Compute(this._outline);
            Geometry.Transform vectorTranslation = Geometry.Transform.Translation(-areaCenter.Centroid.X, -areaCenter.Centroid.Y, -areaCenter.Centroid.Z);
            foreach (var outline in this._outline)
                outline.Transform(vectorTranslation);
        }
        internal override void SetCrossSectionShape(CrossSectionParameter css)
        {
            // Passes the seven values in the same order that FromRhino reads them.
            CrossSectionFactory.FillWeldedBoxFlange(css, this.UpperFlangeWidth, this.BottomFlangeWidth,
                    this.WebHeight, this.WebDistance, this.WebThickness, this.UpperFlangeThickness, this.BottomFlangeThickness);
        }

    }

    #endregion

    #endregion
}
