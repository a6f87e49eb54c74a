/*
 * Models a rolled rectangular hollow section by width, depth, wall thickness and two radii. These
 * values are filled either from named parameters or from an ordered Rhino list. SetOutlines draws
 * only the outer rectangle on Plane, rounding its corners by r1 when that is positive.
 * SetCrossSectionShape passes all six values, including d, to CrossSectionFactory.
 */
using SyneLin.OpenModel.CrossSection;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.IOM2Rhino
{
    [IomType(CrossSectionType.RolledRHS)]
    public class RhinoCrossSection_RHS:RhinoCrossSectionShapeParametric
    {
        [Summary("Width")]
        public double B { get; set; }

        [Summary("Depth")]
        public double D { get; set; }

        [Summary("Thickness")]
        public double t { get;  set; }

        [Summary("Radius 1")]
        public double r1 { get; set; }

        [Summary("Radius 2")]
        public double r2 { get; set; }

        [Summary("Web Buckling Depth")]
        internal double d { get; set; }

        public RhinoCrossSection_RHS() { }

        internal RhinoCrossSection_RHS(CrossSectionParameter css_RHS)
        {
            List<ParameterDouble>? p = css_RHS.Parameters.OfType<ParameterDouble>().ToList();

            D = p.Where(x => x.Name == "D").Select(x => x.Value).First();
            B = p.Where(x => x.Name == "B").Select(x => x.Value).First();
            t = p.Where(x => x.Name == "t").Select(x => x.Value).First();
            r1 = p.Where(x => x.Name == "r1").Select(x => x.Value).First();
            r2 = p.Where(x => x.Name == "r2").Select(x => x.Value).First();
            // d is only ever read here; FromRhino does not set it, so Rhino input leaves d
            // unchanged.
            d = p.Where(x => x.Name == "d").Select(x => x.Value).First();
        }

        internal RhinoCrossSection_RHS(List<double> inputParameters):base(inputParameters)
        {

        }

        public override void FromRhino(List<double> inputParameters)
        {
            // The expected order is B, D, t, r1, r2, which differs from the Rect section's
            // D-then-B order. A list of fewer than five values throws.
            B = inputParameters[0];
            D = inputParameters[1];
            t = inputParameters[2];
            r1 = inputParameters[3];
            r2 = inputParameters[4];
        }

        public override void SetOutlines()
        {
            // Width runs along Plane's first axis and depth along its second. For example, B = 200
            // and D = 100 give x from -100 to 100 and y from -50 to 50. The thickness t plays no
            // part in the outline.
            double rz = D / 2, ry = B / 2;
            Rectangle3d r = new(Plane, new Interval(-ry, ry), new Interval(-rz, rz));

            PolyCurve outline = null;
            if (r1 > 0)
            {
                // The "as PolyCurve" cast yields null if the fillet result is not a PolyCurve, and
                // the null check below turns that into an exception.
                outline = Curve.CreateFilletCornersCurve(r.ToNurbsCurve(), r1, 0.001, 0.0174533) as PolyCurve;
            }
            else
            {
                // With r1 zero or negative the corners stay sharp, and the rectangle is converted
                // to arcs and lines so that it is still a PolyCurve.
                outline = r.ToNurbsCurve().ToArcsAndLines(0.001, 0.0174533, 0.001, 100);
            }

            if (outline == null)
                throw new Exception("Error creating Cross-Section Geometry");

            _outline = new() { outline };
        }

        internal override void SetCrossSectionShape(CrossSectionParameter css)
        {
            // The factory takes depth before width, the reverse of FromRhino's order.
            CrossSectionFactory.FillRolledRHS(css, D,B,t,r1,r2,d);
        }
    }

}
