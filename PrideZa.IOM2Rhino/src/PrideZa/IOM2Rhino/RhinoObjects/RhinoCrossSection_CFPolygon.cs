/*
 * Converts a cold-formed regular polygon section between IOM parameters, a positional list of
 * doubles and Rhino curves. Values arrive through the IOM constructor or FromRhino. SetOutlines
 * draws two circles of radius R on this.Plane into _outline, and SetCrossSectionShape passes R,
 * the count cast to int, t and InsideRadius to CrossSectionFactory.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;
using System;
using System.Collections.Generic;
using System.Linq;
using Geometry = Rhino.Geometry;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    #region CF-POLYGON

    [IomType(CrossSectionType.CFPolygon)]
    public class RhinoCrossSection_CFPolygon : RhinoCrossSectionShapeParametric
    {
        [Summary("Radius")]
        public double R { get; set; }
        /// <summary>
        /// Held as a double so it fits the positional list. It is read from an integer parameter
        /// and cast back to int for the factory.
        /// </summary>
        [Summary("Polygon Count")]
        public double Number { get; set; }
        [Summary("Thickness")]
        public double t { get; set; }
        [Summary("Inside Radius")]
        public double InsideRadius { get; set; }

        public RhinoCrossSection_CFPolygon() : base() { }

        /// <summary>
        /// Construct it from IOM
        /// </summary>
        internal RhinoCrossSection_CFPolygon(CrossSectionParameter css_CHS)
        {
            List<ParameterDouble>
                pds = css_CHS.Parameters.OfType<ParameterDouble>().ToList();

            // The IOM names differ from the property names here, and Number is looked up among the
            // integer parameters. A missing name makes First() throw.
            this.R = (from x in pds where x.Name == "Radius" select x.Value).First();
            this.t = (from x in pds where x.Name == "Thickness" select x.Value).First();
            this.InsideRadius = (from x in pds where x.Name == "InsideRadius" select x.Value).First();

            List<ParameterInt>
                pis = css_CHS.Parameters.OfType<ParameterInt>().ToList();
            this.Number = (from x in pis where x.Name == "Number" select x.Value).First();
        }

        internal RhinoCrossSection_CFPolygon(List<double> inputParameters) : base(inputParameters) { }

        public override void FromRhino(List<double> inputParameters)
        {
            // The order is R, Number, t, InsideRadius, so at least four values are needed.
            this.R = inputParameters[0];
            this.Number = inputParameters[1];
            this.t = inputParameters[2];
            this.InsideRadius = inputParameters[3];
        }

        public override void SetOutlines()
        {
            Geometry.PolyCurve outlineTop = new Geometry.PolyCurve();
            Geometry.PolyCurve outlineBottom = new Geometry.PolyCurve();

            // TOP
            Geometry.Circle circle = new Geometry.Circle(this.Plane, this.R);
            Geometry.Arc arc1 = new Geometry.Arc(circle, new Geometry.Interval(0, Math.PI));
            Geometry.Arc arc2 = new Geometry.Arc(circle, new Geometry.Interval(Math.PI, 2 * Math.PI));
            
            // BOTTOM
            Geometry.Circle circleI = new Geometry.Circle(this.Plane, this.R);
            Geometry.Arc arc1I = new Geometry.Arc(circleI, new Geometry.Interval(0, Math.PI));
            Geometry.Arc arc2I = new Geometry.Arc(circleI, new Geometry.Interval(Math.PI, 2 * Math.PI));
            
            outlineTop.AppendSegment(new Geometry.ArcCurve(arc1));
            outlineTop.AppendSegment(new Geometry.ArcCurve(arc2));
            
            outlineBottom.AppendSegment(new Geometry.ArcCurve(arc1I));
            outlineBottom.AppendSegment(new Geometry.ArcCurve(arc2I));
            this._outline = new List<Geometry.PolyCurve> { outlineTop, outlineBottom };
        }

        internal override void SetCrossSectionShape(CrossSectionParameter css)
        {
            // The cast truncates toward zero, so a count of 6.9 becomes 6.
            CrossSectionFactory.FillColdFormedRegularPolygon(css, this.R, (int)this.Number, this.t, this.InsideRadius);
        }
    }

    #endregion
}
