/*
 * Represents a rolled circular hollow section by its radius R and wall thickness t. The values
 * come either from named double parameters of a CrossSectionParameter or from a positional list of
 * doubles. They are written back through CrossSectionFactory.FillRolledCHS. SetOutlines draws two
 * closed circles on the inherited Plane, outer first and inner second, and stores them in
 * _outline.
 */
using SyneLin.OpenModel.CrossSection;
using Rhino.Geometry;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    [IomType(SyneLin.OpenModel.CrossSection.CrossSectionType.RolledCHS)]
    public class RhinoCrossSection_CHS : RhinoCrossSectionShapeParametric
    {
        [Summary("Radius")]
        public double R { get; set; }
        [Summary("Thickness")]
        public double t { get; set; }

        public RhinoCrossSection_CHS() { }


        #region Input/Output methods

        // Convert CrossSectionParameter to RhinoCrossSection_CHS
        internal RhinoCrossSection_CHS(CrossSectionParameter css_CHS)
        {
            // Only ParameterDouble entries are kept. First() throws InvalidOperationException when
            // no entry is named "R" or "t", and when a name appears more than once the first match
            // wins.
            List<ParameterDouble> parameters = css_CHS.Parameters.OfType<ParameterDouble>().ToList();

            R = parameters
                .Where(x => x.Name == "R")
                .Select(x => x.Value)
                .First();

            t = parameters
                .Where(x => x.Name == "t")
                .Select(x => x.Value)
                .First();
        }


        // Convert List of input values to RhinoCrossSection_CHS
        internal RhinoCrossSection_CHS(List<double> inputParameters) : base(inputParameters) { }

        /// <summary>
        /// Positions are fixed: index 0 is R and index 1 is t. A list shorter than two throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public override void FromRhino(List<double> inputParameters)
        {
            R = inputParameters[0];
            t = inputParameters[1];
        }


        #endregion


        #region Outline Methods

        // Set the outline curves
        public override void SetOutlines()
        {
            PolyCurve plinecurve_outer = new PolyCurve();
            PolyCurve plinecurve_inner = new PolyCurve();

            // Fill coordinates
            Circle outerCircle = new Circle(Plane, R);
            // Each circle is split into two half arcs, 0 to π and π to 2π, which are appended end
            // to end so the PolyCurve closes back on its start.
            Arc outerArc_0_180 = new Arc(outerCircle, new Interval(0, System.Math.PI));
            Arc outerArc_180_360 = new Arc(outerCircle, new Interval(System.Math.PI, 2 * System.Math.PI));

            // The inner radius is R minus the wall thickness, so R = 50 and t = 5 give an inner
            // circle of radius 45.
            Circle innerCircle = new Circle(Plane, R - t);
            Arc innerArc_0_180 = new Arc(innerCircle, new Interval(0, System.Math.PI));
            Arc innerArc_180_360 = new Arc(innerCircle, new Interval(System.Math.PI, 2 * System.Math.PI));

            plinecurve_outer.AppendSegment(new ArcCurve(outerArc_0_180));
            plinecurve_outer.AppendSegment(new ArcCurve(outerArc_180_360));

            plinecurve_inner.AppendSegment(new ArcCurve(innerArc_0_180));
            plinecurve_inner.AppendSegment(new ArcCurve(innerArc_180_360));

            _outline = new List<PolyCurve>() { plinecurve_outer, plinecurve_inner };
        }

        internal override void SetCrossSectionShape(CrossSectionParameter css)
        {
            CrossSectionFactory.FillRolledCHS(css, R, t);
        }

        #endregion
    }
}
