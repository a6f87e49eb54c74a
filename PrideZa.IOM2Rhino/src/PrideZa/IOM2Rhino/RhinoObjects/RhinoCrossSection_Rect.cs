/*
 * Represents a solid rectangular cross-section by depth D and width B. It reads them from an
 * OpenModel CrossSectionParameter or a positional list, draws one closed outline centred on the
 * inherited Plane, and writes the values back through CrossSectionFactory.
 */
using SyneLin.OpenModel.CrossSection;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    [IomType(CrossSectionType.Rectangle)]
    public class RhinoCrossSection_Rect : RhinoCrossSectionShapeParametric
    {
        [Summary("Depth")]
        public double D { get; set; }

        [Summary("Width")]
        public double B { get; set; }

        public RhinoCrossSection_Rect() { }
        internal RhinoCrossSection_Rect(CrossSectionParameter css_Rect) 
        {
            var list = css_Rect.Parameters.OfType<ParameterDouble>().ToList();

            // Accepts either naming, D or Height and B or Width. First takes whichever match
            // appears earliest in the parameter list and throws InvalidOperationException if
            // neither name is present.
            this.D = list.Where(x => x.Name == "D" || x.Name == "Height").Select(x => x.Value).First();
            this.B = list.Where(x => x.Name == "B" || x.Name == "Width").Select(x => x.Value).First();
        }
        internal RhinoCrossSection_Rect(List<double> inputParameters) : base(inputParameters) 
        {
        }

        /// <summary>
        /// Index 0 is depth and index 1 is width. This is the reverse of the B, D order passed to
        /// FillRectangle below.
        /// </summary>
        public override void FromRhino(List<double> inputParameters)
        {
            D = inputParameters[0];
            B = inputParameters[1];
        }

        public override void SetOutlines()
        {
            double d2 = D / 2;
            double b2 = B / 2;            
            Rectangle3d r =  new Rectangle3d(Plane, new Interval(-b2, b2), new Interval(-d2, d2));
            PolyCurve pline = null;
            // Tolerance 0.001, angle tolerance 0.0174533 (about one degree in radians), minimum
            // segment length 0.001 and maximum 100. ToArcsAndLines returns null when the
            // conversion fails, which the check below turns into an exception.
            pline = r.ToNurbsCurve().ToArcsAndLines(0.001, 0.0174533, 0.001, 100);
            if(pline == null)
                throw new Exception("Error creating Cross-Section Geometry");
            _outline = new List<PolyCurve> { pline };
        }

        internal override void SetCrossSectionShape(CrossSectionParameter css)
        {
            // Width is passed before depth here.
            CrossSectionFactory.FillRectangle(css, B, D);

        }
    }


}
