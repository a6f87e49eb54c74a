/*
 * Wraps an open-model 3D point as a Rhino point. The Rhino location is derived from the model
 * point and cached. The wrapper adds itself to a Rhino document on its Point3D sub-layer. It can
 * also rebuild the model point from the location in meters, stamped with the wrapper's id and
 * name.
 */
using SyneLin.OpenModel.Geometry3D;
using Rhino;
using Rhino.Geometry;
using System;

namespace PrideZa.IOM2Rhino
{
    public class RhinoPoint : OpenModelObject<Point3D>
    {
        public override string GetLayerName()
        {
            return base.GetLayerName() + "::Point3D";
        }

        // Point location
        private Point3d _location = Point3d.Unset;

        // Constructors
        public RhinoPoint(Point3D iomPoint):base(iomPoint, iomPoint.Name)
        {
            _iomObject = iomPoint;
            setLocation();
            
        }

        /// <summary>
        /// Starts with an empty model point; SetIomObject later fills it from this location.
        /// </summary>
        public RhinoPoint(Point3d location, string name) : base(name, 0)
        {
            _iomObject = new Point3D();
            _location = location;
        }

        // Properties
        public Point3d Location
        {
            get
            {
                // An unset or invalid cache is re-derived from the model point on each read; a
                // valid location from the second constructor is kept.
                if (_location == Point3d.Unset || !_location.IsValid)
                    setLocation();
                return _location;
            }
        }

        // Set methods
        private void setLocation()
        {
            _location = Convert.ToRhino(_iomObject);
        }

       

        public override void BakeToRhino(RhinoDoc doc, IOM2RhinoImportOptions options)
        {  
            doc.Objects.AddPoint(Location, GetObjectAttributes(doc));
        }

        public override string DefaultPrefix()
        {
            return "Node";
        }
        internal override void SetIomObject() 
        {
            // Meters are used here whatever the document's units; Id and Name are copied
            // afterwards so the rebuilt point keeps this wrapper's identity.
            _iomObject = Convert.FromRhino(_location, Rhino.UnitSystem.Meters);
            _iomObject.Id = Id;
            _iomObject.Name = Name;
        }

        public override object Duplicate()
        {
            // Built only from the cached location and name, so the copy gets its own fresh model
            // point.
            return new RhinoPoint(_location, Name);
        }
    }
}
