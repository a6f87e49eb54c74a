/*
 * Models a solid rectangular cross-section by depth and width. The values are filled from named
 * parameters or from an ordered Rhino list. The section is drawn as a sharp-cornered rectangle on
 * Plane and written back through CrossSectionFactory.
 */
using SyneLin.OpenModel.CrossSection;
using Rhino.Geometry;
using System;
using System.Linq;
using System.Collections.Generic;

namespace PrideZa.IOM2Rhino
{

    [IomType(CrossSectionType.Rect)]
    public class RhinoCrossSection_Rect : RhinoCrossSectionShapeParametric
    {
        [Summary("Depth")]
        public double D { get; set; }

        [Summary("Width")]
        public double B { get; set; }

        public RhinoCrossSection_Rect() { }

        internal RhinoCrossSection_Rect(CrossSectionParameter css_Rect)
        {
            List<ParameterDouble>? p = css_Rect.Parameters.OfType<ParameterDouble>().ToList();
            D = p.Where(x => x.Name == "D").Select(x => x.Value).First();
            B = p.Where(x => x.Name == "B").Select(x => x.Value).First();
        }

        internal RhinoCrossSection_Rect(List<double> inputParameters):base(inputParameters)
        {
            
        }

        public override void FromRhino(List<double> inputParameters)
        {
            // The order here is depth first, then width, the reverse of the RHS section.
            D = inputParameters[0];
            B = inputParameters[1];
        }

        public override void SetOutlines()
        {
            // Despite the names, rz (half width) spans Plane's first axis and ry (half depth) its
            // second. For example, D = 300 and B = 150 give x from -75 to 75 and y from -150 to
            // 150.
            double ry = D/2;
            double rz = B/2;
            Rectangle3d r = new(Plane, new Interval(-rz, rz), new Interval(-ry, ry));

            PolyCurve outline = null;
            // ToArcsAndLines can return null, and the check below reports that as a geometry
            // error.
            outline = r.ToNurbsCurve().ToArcsAndLines(0.001, 0.0174533, 0.001, 100);
           
            if (outline == null)
                throw new Exception("Error creating Cross-Section Geometry");

            _outline = new() { outline };
        }

        internal override void SetCrossSectionShape(CrossSectionParameter css)
        {
            // The factory receives width before depth, the reverse of FromRhino's order.
            CrossSectionFactory.FillRectangle(css, B, D);
        }
    }
}
