/*
 * Converts plane-cut data for a connected member between Rhino geometry and the open-model CutData
 * form. CutDataWrapper forwards each property straight to the CutData it holds. RhinoCutByPlane
 * keeps a Rhino Plane, an offset and an orientation, built either from existing CutData or from a
 * member and a plane. SetIomObject then writes those values back into the wrapper.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Geometry3D;
using PrideZa.IOM2Rhino.Factories;
using Rhino;
using Rhino.Geometry;
using System;

namespace PrideZa.IOM2Rhino
{
    public class CutDataWrapper : ConItemWrapper<CutData>
    {
        public CutDataWrapper(CutData data)
            : base()
        {
            Item = data;
        }

        public Point3D PlanePoint
        {
            get { return Item.PlanePoint; }
            set { Item.PlanePoint = value; }
        }

        public Vector3D NormalVector
        {
            get { return Item.NormalVector; }
            set { Item.NormalVector = value; }
        }

        public CutOrientation Direction
        {
            get { return Item.Direction; }
            set { Item.Direction = value; }
        }

        public double Offset
        {
            get { return Item.Offset; }
            set { Item.Offset = value; }
        }
    }
    public class RhinoCutByPlane : OpenModelObject<CutDataWrapper>
    {
        #region Fields
        private Plane _cutPlane;

        public double Offset = 0;
        public CutOrientation CutOrientation;
        #endregion

        #region Properties
        public RhinoConnectedMember ConnectedMember { get; }

        #endregion

        #region Constructors
        /// <summary>
        /// This constructor leaves ConnectedMember null; only the other constructor sets it.
        /// </summary>
        public RhinoCutByPlane(CutData cutData) : base(new CutDataWrapper(cutData), "")
        {
            _cutPlane = new Plane(Convert.ToRhino(cutData.PlanePoint), Convert.ToRhino(cutData.NormalVector));
            Offset = cutData.Offset;
            CutOrientation = cutData.Direction;
        }
        /// <summary>
        /// When cutOrientation is omitted, it takes the enum's default value.
        /// </summary>
        public RhinoCutByPlane(RhinoConnectedMember connectedMember, Plane plane, double offset, CutOrientation cutOrientation = default(CutOrientation))
        : base()
        {
            // The wrapper starts with an empty CutData, which holds none of this cut's values
            // until SetIomObject copies them in.
            _iomObject = new CutDataWrapper(new CutData());
            ConnectedMember = connectedMember;
            _cutPlane = plane;
            Offset = offset;
            CutOrientation = cutOrientation;
        }
        public Plane Plane
        {
            get { return _cutPlane; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Later changes to the public Offset or CutOrientation fields reach the wrapped CutData
        /// only through this call.
        /// </summary>
        internal override void SetIomObject()
        {
            _iomObject.NormalVector = Convert.FromRhino(_cutPlane.Normal);
            _iomObject.PlanePoint = Convert.FromRhino(_cutPlane.Origin, UnitSystem.Meters);
            _iomObject.Direction = CutOrientation;
            _iomObject.Offset = Offset;
        }

        #endregion

    }
}
