/*
 * Wraps a tendon duct for Rhino. Id, duct material, debonding flag and diameter are forwarded to
 * the wrapped TendonDuct. The location is kept here in SI units and converted on each read and
 * write.
 */
using SyneLin.OpenModel.CrossSection;
using Rhino.Geometry;

namespace PrideZa.IOM2Rhino
{
    public class RhinoTendonDuct : OpenObject<TendonDuct>
    {
        /// <summary>
        /// Holds SI coordinates and is read and written only through Location.
        /// </summary>
        private Point3d _location;
        public int Id
        {
            get { return _iomObject.Id; }
            set { _iomObject.Id = value; }
        }

        public MaterialDuct MaterialDuct
        {
            get { return _iomObject.MaterialDuct; }
            set { _iomObject.MaterialDuct = value; }
        }

        public bool IsDebondingTube
        {
            get { return _iomObject.IsDebondingTube; }
            set { _iomObject.IsDebondingTube = value; }
        }

        public double Diameter
        {
            get { return _iomObject.Diameter; }
            set { _iomObject.Diameter = value; }
        }

        /// <summary>
        /// Setting and then reading returns the point after conversion to SI and back.
        /// </summary>
        public Point3d Location
        {
            get { return RhinoUnitHelper.Instance.ConvertFromSI(_location); }
            set { _location = RhinoUnitHelper.Instance.ConvertToSI(value); }
        }

        public RhinoTendonDuct(Point3d location, int id, MaterialDuct materialDuct, bool isDebondingTube, double diameter)
        {
            Location = location;
            Id = id;
            MaterialDuct = materialDuct;
            IsDebondingTube = isDebondingTube;
            Diameter = diameter;
        }
    }
}
