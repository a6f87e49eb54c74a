/*
 * Represents a cut of a connected member by a plane, with an offset and an orientation. The import
 * constructor builds the plane from the CutData point and normal, and the other constructor takes
 * a Rhino plane directly. SetIomObject writes the plane back as a normal vector and a point in
 * meters.
 */
using PrideZa.IOM2Rhino.OpenModelRS;
using System;

using Rhino;
using Rhino.Geometry;
using SyneLin.OpenModel.Geometry3D;
using static PrideZa.IOM2Rhino.Convert;
using PrideZa.IOM2Rhino.Factories;
using SyneLin.OpenModel.Connection;
using PrideZa.IOM2Rhino.RhinoObjects;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    public class RhinoCutByPlane : OpenModelRS.OpenModelObject<CutDataWrapper>
    {
        public RhinoConnectedMember ConnectedMember { get; }
        private Plane _cutPlane;
        public double Offset;

        public CutOrientation CutOrientation;

        public RhinoCutByPlane(CutData cutData) : base(new CutDataWrapper(cutData), "")
        {
            // The plane is built from origin and normal alone, so its in-plane axes come from
            // Rhino's Plane constructor and not from the data. ConnectedMember is not set on this
            // path and stays null.
            _cutPlane = new Plane(Convert.ToRhino(cutData.PlanePoint), Convert.ToRhino(cutData.NormalVector));
            Offset = cutData.Offset;
            CutOrientation = cutData.Direction;
        }

        /// <summary>
        /// When no orientation is given, default(CutOrientation) is the enum's zero value.
        /// </summary>
        public RhinoCutByPlane(RhinoConnectedMember connectedMember, Plane plane, double offset, CutOrientation cutOrientation = default(CutOrientation))
        {
            _iomObject = new CutDataWrapper(new CutData());
            ConnectedMember = connectedMember;
            _cutPlane = plane;
            Offset = offset;
            CutOrientation = cutOrientation;
        }

        public Plane Plane
        {
            get
            {
                return _cutPlane;
            }
        }

        internal override void SetIomObject()
        {
            _iomObject.NormalVector = Convert.FromRhino(_cutPlane.Normal);
            // Only the origin is converted with UnitSystem.Meters; the normal is a direction and
            // goes through the unitless overload.
            _iomObject.PlanePoint = Convert.FromRhino(_cutPlane.Origin, UnitSystem.Meters);
            _iomObject.Direction = CutOrientation;
            _iomObject.Offset = Offset;
        }

        public override void BakeToRhino(RhinoDoc doc, RhinoImportOptions options)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// XML of the Open Model object the wrapper holds.
        /// </summary>
        public override string DeserializeXML()
        {
            return XmlTools.ToXmlString(IomObject.Item);
        }

        public override string DefaultPrefix()
        {
            throw new NotImplementedException();
        }

        public override object Duplicate()
        {
            throw new NotImplementedException();
        }
    }
}
