/*
 * Represents a solid circular section by its diameter D. The value is read from a named double
 * parameter or a one-value list and written back with CrossSectionFactory.FillCircle. SetOutlines
 * draws a single closed circle of radius D / 2 on the inherited Plane as the only entry of
 * _outline.
 */
using SyneLin.OpenModel.CrossSection;
using Rhino.Geometry;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    [IomType(SyneLin.OpenModel.CrossSection.CrossSectionType.Circle)]
    public class RhinoCrossSection_Circle : RhinoCrossSectionShapeParametric
    {
        [Summary("Diameter")]
        public double D { get; set; }

        internal RhinoCrossSection_Circle(CrossSectionParameter css_Circle)
        {
            List<ParameterDouble> parameters = css_Circle.Parameters.OfType<ParameterDouble>().ToList();

            // Takes the first ParameterDouble named "D"; First() throws if there is none.
            D = parameters
                .Where(x => x.Name == "D")
                .Select(x => x.Value)
                .First();
        }

        internal RhinoCrossSection_Circle(List<double> inputParameters) : base(inputParameters) { }

        public override void FromRhino(List<double> inputParameters)
        {
            D = inputParameters[0];
        }

        public override void SetOutlines()
        {
            PolyCurve plinecurve_outer = new PolyCurve();

            // Fill coordinates
            Circle outerCircle = new Circle(Plane, D / 2);
            // Two half arcs, 0 to π and π to 2π, make up the closed PolyCurve, and D = 100 gives a
            // radius of 50.
            Arc outerArc_0_180 = new Arc(outerCircle, new Interval(0, System.Math.PI));
            Arc outerArc_180_360 = new Arc(outerCircle, new Interval(System.Math.PI, 2 * System.Math.PI));

            plinecurve_outer.AppendSegment(new ArcCurve(outerArc_0_180));
            plinecurve_outer.AppendSegment(new ArcCurve(outerArc_180_360));

            _outline = new List<PolyCurve>() { plinecurve_outer };
        }

        internal override void SetCrossSectionShape(CrossSectionParameter css)
        {
            CrossSectionFactory.FillCircle(css, D);
        }
    }
}
