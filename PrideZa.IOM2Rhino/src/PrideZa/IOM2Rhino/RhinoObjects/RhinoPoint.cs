/*
 * Wraps an OpenModel Point3D as a Rhino point. When built from an IOM point, the location is
 * converted at once. When built from a Rhino point, the location is stored as given, and the IOM
 * point is replaced, with its id and name, only when SetIomObject runs.
 */
using System;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Geometry3D;
using PrideZa.IOM2Rhino.OpenModelRS;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.UI;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    public class RhinoPoint : OpenModelObject<SyneLin.OpenModel.Geometry3D.Point3D>
    {
        public override string GetLayerName()
        {
            return base.GetLayerName() + "::Point3D";
        }

        private Point3d _location = Point3d.Unset;

        public RhinoPoint(SyneLin.OpenModel.Geometry3D.Point3D iomPoint) : base(iomPoint, iomPoint.Name)
        {
            _iomObject = iomPoint;
            setLocation();
        }

        public RhinoPoint(Point3d location, string name, int id = 0) : base(name, id)
        {
            _iomObject = new SyneLin.OpenModel.Geometry3D.Point3D();
            _location = location;
            
        }

        public Point3d Location
        {
            get
            {
                // An unset location is invalid, so it is converted from the IOM point. For the
                // Rhino-point constructor this happens only when the given location was itself
                // invalid.
                if (!_location.IsValid)
                {
                    setLocation();
                }
                return _location;
            }
        }

        private void setLocation()
        {
            _location = Convert.ToRhino(_iomObject);
        }

        public override void BakeToRhino(RhinoDoc doc, RhinoImportOptions options)
        {
            doc.Objects.AddPoint(this.Location, GetObjectAttributes(doc));
        }

        public override string DefaultPrefix()
        {
            return "Node";
        }

        internal override void SetIomObject()
        {
            // Replaces _iomObject with the point converted from _location in meters, then stamps
            // this object's id and name on it.
            _iomObject = Convert.FromRhino(_location, UnitSystem.Meters);
            _iomObject.Id = Id;
            _iomObject.Name = Name;
        }

        public override object Duplicate()
        {
            // The copy keeps the location, the name and the id.
            return new RhinoPoint(_location, Name, this.Id);
        }
    }
}
