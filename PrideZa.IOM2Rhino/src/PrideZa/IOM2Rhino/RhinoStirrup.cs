/*
 * Wraps a stirrup for Rhino. Its numeric and flag properties are forwarded to the wrapped Stirrup
 * object, while the outline curve is kept here in SI units. Outline converts that curve back on
 * each read and rounds its corners. Outlines then offsets the rounded curve to both sides by half
 * the diameter to give the bar's two edges, which RhinoReinforcedCrossSection turns into surfaces.
 */
using System.Collections.Generic;
using SyneLin.OpenModel.CrossSection;
using Rhino.Geometry;

namespace PrideZa.IOM2Rhino
{
    public class RhinoStirrup : OpenObject<Stirrup>
    {
        private RhinoReinforcedCrossSection _rcsSection;
        private PolyCurve _outline;

        public RhinoMaterial Material { get; set; }
        
        public double AnchorageLength
        {
            get { return _iomObject.AnchorageLenght; }
            set { _iomObject.AnchorageLenght = value; }
        }

        public double Diameter
        {
            get { return _iomObject.Diameter; }
            set { _iomObject.Diameter = value; }
        }

        public double DiameterOfMandrel
        {
            get { return _iomObject.DiameterOfMandrel; }
            set { _iomObject.DiameterOfMandrel = value; }
        }

        public double Distance
        {
            get { return _iomObject.Distance; }
            set { _iomObject.Distance = value; }
        }

        public bool IsClosed
        {
            get { return _iomObject.IsClosed; }
            set { _iomObject.IsClosed = value; }
        }

        public bool ShearCheck
        {
            get { return _iomObject.ShearCheck; }
            set { _iomObject.ShearCheck = value; }
        }

        public bool TorsionCheck
        {
            get { return _iomObject.TorsionCheck; }
            set { _iomObject.TorsionCheck = value; }
        }

        public PolyCurve Outline
        {
            // Corners are filleted with radius 0.01, tolerance 0.001 and angle tolerance 0.05, and
            // the result is cast to PolyCurve. The fillet is recomputed on every read.
            get { return (PolyCurve)Curve.CreateFilletCornersCurve(RhinoUnitHelper.Instance.ConvertFromSI(_outline), 0.01, 0.001, 0.05); }
            set { _outline = RhinoUnitHelper.Instance.ConvertToSI(value); }
        }

        public List<Curve> Outlines
        { 
            // Both offsets are made in the world XY plane with round corners, and only the first
            // curve of each result is kept. For Diameter 0.012 the edges lie 0.006 to either side
            // of the outline.
            get => new List<Curve>{Outline.Offset(Plane.WorldXY, Diameter / 2, 0.001, CurveOffsetCornerStyle.Round)[0],Outline.Offset(Plane.WorldXY, -Diameter / 2, 0.001, CurveOffsetCornerStyle.Round)[0]};
        }

        public RhinoStirrup(PolyCurve outline, double diameter, RhinoMaterial material, double anchorageLength, double longDistance, double diamterOfMandrel, bool isClosed, bool shearCheck, bool torsionCheck)
        {
            // Created before the setters below because they write into it.
            _iomObject = new Stirrup();
            Outline = outline;
            AnchorageLength = anchorageLength;
            Diameter = diameter;
            Material = material;
            IsClosed = isClosed;
            Distance = longDistance;
            DiameterOfMandrel = diamterOfMandrel;
            ShearCheck = shearCheck;
            TorsionCheck = torsionCheck;
        }
    }
}
