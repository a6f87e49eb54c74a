/*
 * Describes a rolled RHS section by width B, depth D, thickness t, radii r1 and r2, and web
 * buckling depth d. Values come either from named Open Model parameters or from a Rhino input
 * list. SetOutlines draws the outer outline on Plane. SetCrossSectionShape fills an Open Model
 * section with the stored values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rhino.Geometry;
using SyneLin.OpenModel.CrossSection;
using Rhino;
using Rhino.Commands;
using Rhino.Input.Custom;
using Grasshopper.Kernel;
using PrideZa.IOM2Rhino.OpenModelRS;
using PrideZa.Public;
using PrideZa.Plugin;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    [IomType(CrossSectionType.RolledRHS)]
    public class RhinoCrossSection_RHS : RhinoCrossSectionShapeParametric
    {
        #region Properties
        [Summary("Width")]
        public double B { get; set; }
        
        [Summary("Depth")]
        public double D { get; set; }
        [Summary("Thickness")]
        public double t { get; set; }
        [Summary("Radius 1")]
        public double r1 { get; set; }
        [Summary("Radius 2")]
        public double r2 { get; set; }
        [Summary("Web Buckling Depth")]
        internal double d { get; set; }
        #endregion

        #region Constructors
        public RhinoCrossSection_RHS() { }

        /// <summary>
        /// Each value is the first ParameterDouble with that name. If any of the six names is
        /// missing, First throws InvalidOperationException.
        /// </summary>
        internal RhinoCrossSection_RHS(CrossSectionParameter css_RHS)
        {
            List<ParameterDouble> parameterDoubles = css_RHS.Parameters.OfType<ParameterDouble>().ToList();

            D = parameterDoubles
                .Where(x => x.Name == "D")
                .Select(x => x.Value)
                .First();
            B = parameterDoubles
                .Where(x => x.Name == "B")
                .Select(x => x.Value)
                .First();
            t = parameterDoubles
                .Where(x => x.Name == "t")
                .Select(x => x.Value)
                .First();
            r1 = parameterDoubles
                .Where(x => x.Name == "r1")
                .Select(x => x.Value)
                .First();
            r2 = parameterDoubles
                .Where(x => x.Name == "r2")
                .Select(x => x.Value)
                .First();
            d = parameterDoubles
                .Where(x => x.Name == "d")
                .Select(x => x.Value)
                .First();
        }

        internal RhinoCrossSection_RHS(List<double> inputParameters) : base(inputParameters)
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Expects at least five entries, in the order width, depth, thickness, r1, r2. The value d
        /// is not set here.
        /// </summary>
        public override void FromRhino(List<double> inputParameters)
        {
            B = inputParameters[0];
            D = inputParameters[1];
            t = inputParameters[2];
            r1 = inputParameters[3];
            r2 = inputParameters[4];
        }

        /// <summary>
        /// Centres a rectangle on Plane with width B along X and depth D along Y. For example, B
        /// 0.2 and D 0.3 span -0.1 to 0.1 and -0.15 to 0.15. Only the outer edge is drawn; t and r2
        /// do not enter it.
        /// </summary>
        public override void SetOutlines()
        {
            double height = D / 2.0;
            double width = B / 2.0;
            Rectangle3d rect = new Rectangle3d(this.Plane, new Interval(-width, width), new Interval(-height, height));
            PolyCurve polyCurve = null;
            if (r1 > 0)
            {
                Curve crvL1 = Curve.CreateFilletCornersCurve(rect.ToNurbsCurve(), r1, 0.001, 0.0174533);
                // The corners are filleted with radius r1, using a 0.001 tolerance and a
                // one-degree angle tolerance in radians. If the result is not a PolyCurve, the
                // cast gives null and the check below throws.
                polyCurve = crvL1 as PolyCurve;
            }
            else
            {
                polyCurve = rect.ToNurbsCurve() .ToArcsAndLines(0.001, 0.0174533, 0.001, 100);
            }
            
            if (polyCurve == null)
                throw new Exception("Error creating Cross-Section Geometry");

            _outline = new List<PolyCurve>() { polyCurve };
        }

        internal override void SetCrossSectionShape(CrossSectionParameter css)
        {
            // Passes depth before width, the reverse of the FromRhino input order.
            CrossSectionFactory.FillRolledRHS(css, D , B , t, r1, r2, d);
        }
        #endregion
    }
}
