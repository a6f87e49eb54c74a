using SyneLin.OpenModel;
using SyneLin.OpenModel.Geometry3D;
using PrideZa.IOM2Rhino.Factories;
using PrideZa.IOM2Rhino.OpenModelRS;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.UI;
using System;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    public class RhinoSegment3D : OpenModelObject<SyneLin.OpenModel.Geometry3D.LineSegment3D>
    {
        public override string DefaultPrefix()
        {
            return "Segment";
        }

        private LineCurve _centreLine = null;
        private Plane _segmentLCS = Plane.Unset;

        internal RhinoPoint _startNode;
        internal RhinoPoint _endNode;

        /// <summary>
        /// The conversion also yields the LCS. Both end points must already be in the point storage
        /// under their ids.
        /// </summary>
        internal RhinoSegment3D(LineSegment3D iomSegment, SyneLin.OpenModel.OpenModel model, PointStorage pointStorage)
            : base(iomSegment, "")
        {
            _centreLine = Convert.ToRhino(_iomObject, model, out _segmentLCS);
            this._startNode = pointStorage.GetById(iomSegment.StartPoint.Id);
            _endNode = pointStorage.GetById(iomSegment.EndPoint.Id);
        }

        /// <summary>
        /// The curve is copied. The end nodes are new unnamed points with the default id.
        /// </summary>
        public RhinoSegment3D(LineCurve curve, Vector3d zAxisOrientation) : base("")
        {
            _iomObject = new LineSegment3D();

            _centreLine = new LineCurve(curve);

            _startNode = new RhinoPoint(curve.PointAtStart, "");
            _endNode = new RhinoPoint(curve.PointAtEnd, "");

            // Creation of the segment needs the additional input if the local coordinate system of the function is directional (zAxisOrientation) or not. 
            // The decision is made in the member class. 
            if (zAxisOrientation.IsValid)
            {
                setLCSFromVector(curve, zAxisOrientation);
            }

            else
            {
                setDefaultLCS(curve);
            }
        }

        public RhinoSegment3D(RhinoPoint St, RhinoPoint End, Plane LCS, int id = 0) : base("", id)
        {
            _iomObject = new LineSegment3D();
            _startNode = St;
            _endNode = End;
            _segmentLCS = LCS;
            _centreLine = new LineCurve(St.Location, End.Location);
        }

        /// <summary>
        /// Determines the orientation of the coordinate system of the segment by defining the secondary axis using the cross product of the tangential axis and a chosen vector.
        /// </summary>
        /// <param name="curve">centerline curve of the segment</param>
        /// <param name="zAxisOrientation">vector used for orientation of the default coordinate system of the segment</param>
        private void setLCSFromVector(LineCurve curve, Vector3d zAxisOrientation)
        {

            Point3d Origin = curve.PointAtStart;

            Vector3d LCS_X_axis = new Vector3d(curve.PointAtEnd - curve.PointAtStart);
            Vector3d.Multiply(LCS_X_axis, zAxisOrientation);

            Vector3d LCS_X_component = new Vector3d(LCS_X_axis);
            LCS_X_component.Unitize(); // create unit vector

            Vector3d LCS_Y_component = LCS_X_component * zAxisOrientation.Length;
            Vector3d LCS_Y_component_remainder = zAxisOrientation - LCS_Y_component; // remove second (component) direction effect to get only the orientation

            LCS_Y_component_remainder.Unitize();
            Vector3d LCS_Z_axis = Vector3d.CrossProduct(LCS_X_component, LCS_Y_component_remainder);
            Plane lCS = new Plane(Origin, LCS_X_component, -LCS_Z_axis);
            _segmentLCS = lCS;
        }

        /// <summary>
        /// A direction within 5 degrees of world Z, either way, is treated as vertical and oriented
        /// by world X. Other directions are oriented by world Z, because a vector parallel to the
        /// curve gives no usable cross product.
        /// </summary>
        private void setDefaultLCS(LineCurve crv)
        {
            Vector3d direction = new Vector3d(crv.PointAtEnd - crv.PointAtStart);
            if (isVertical(direction, 5))
            {
                setLCSFromVector(crv, Vector3d.XAxis);
            }
            else
            {
                setLCSFromVector(crv, Vector3d.ZAxis);
            }
        }

        private bool isVertical(Vector3d vector, double degreeTolerance)
        {
            int parallel = vector.IsParallelTo(Vector3d.ZAxis, Math.PI / 180 * degreeTolerance);
            return (parallel == 1 || parallel == -1);
        }

        /// <summary>
        /// Local coordinate system of the segment used for rotation around the X axis
        /// </summary>
        public Plane CoordinateSystem
        {
            get
            {
                // An invalid or unset LCS falls back to the default orientation from the
                // centreline.
                if (!_segmentLCS.IsValid)
                {
                    setDefaultLCS(_centreLine);
                }
                return _segmentLCS;
            }
        }

        public LineCurve Centreline { get => _centreLine; }

        public override void BakeToRhino(RhinoDoc doc, RhinoImportOptions options)
        {
            throw new NotImplementedException();
        }

        internal void SetSegmentNodes(RhinoPoint stPt, RhinoPoint endPt)
        {
            _startNode = stPt;
            _endNode = endPt;
        }

        /// <summary>
        /// Both nodes must be set before export, because the references are built from their
        /// exchange objects.
        /// </summary>
        internal override void SetIomObject()
        {
            _iomObject.Id = Id;
            _iomObject.StartPoint = new ReferenceElement(_startNode.IomObject);
            _iomObject.EndPoint = new ReferenceElement(_endNode.IomObject);
            _iomObject.LocalCoordinateSystem = (CoordSystem)Convert.FromRhino(CoordinateSystem);
        }

        public override object Duplicate()
        {
            throw new NotImplementedException();
        }
    }
}
