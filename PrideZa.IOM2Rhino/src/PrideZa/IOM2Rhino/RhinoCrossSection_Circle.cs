/*
 * Models a circular cross-section defined only by its diameter. The diameter comes either from a
 * named parameter list or from an ordered Rhino input list. SetOutlines draws it as one closed
 * outline on Plane, and SetCrossSectionShape writes the diameter back through CrossSectionFactory.
 */
using SyneLin.OpenModel.CrossSection;
using Rhino.Geometry;
using System;
using System.Linq;
using System.Collections.Generic;

namespace PrideZa.IOM2Rhino
{
    [IomType(CrossSectionType.Circle)]
    public class RhinoCrossSection_Circle : RhinoCrossSectionShapeParametric
    {
        [Summary("Diameter")]
        public double D { get; set; }

        internal RhinoCrossSection_Circle(CrossSectionParameter css_Circle)
        {
            List<ParameterDouble>? p = css_Circle.Parameters.OfType<ParameterDouble>().ToList();
            // First() throws if no parameter is named "D"; if several share the name, the first
            // one wins.
            D = p.Where(x => x.Name == "D").Select(x => x.Value).First();
        }

        internal RhinoCrossSection_Circle(List<double> inputParameters):base(inputParameters)
        {
           
        }

        public override void FromRhino(List<double> inputParameters)
        {
            D = inputParameters[0];
        }

        public override void SetOutlines()
        {
            PolyCurve pc = new PolyCurve();

            // The radius is half the diameter, so D = 100 gives a circle of radius 50 centred on
            // Plane's origin.
            Circle c = new Circle(Plane, D / 2);

            // The two half-circle arcs (0 to π, then π to 2π) join end to end, so the polycurve
            // closes.
            Arc arc1 = new Arc(c, new Interval(0, Math.PI));
            Arc arc2 = new Arc(c, new Interval(Math.PI, 2 * Math.PI));
            pc.AppendSegment(new ArcCurve(arc1));
            pc.AppendSegment(new ArcCurve(arc2));

            _outline = new() { pc };
        }

        internal override void SetCrossSectionShape(CrossSectionParameter css)
        {
            CrossSectionFactory.FillCircle(css, D);
        }
    }
}
