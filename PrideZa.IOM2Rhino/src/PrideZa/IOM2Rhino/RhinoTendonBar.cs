/*
 * Wraps a prestressing tendon bar for Rhino. Identifier, type, prestressing order, strand count,
 * steel type and phase are forwarded to the wrapped TendonBar object. Location is kept locally in
 * SI units and converted on each read and write. Material and the linked RhinoTendonDuct are held
 * only on this wrapper, not in the wrapped object.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry2D;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Loading;
using Rhino.Geometry;

namespace PrideZa.IOM2Rhino
{
    public class RhinoTendonBar : OpenObject<TendonBar>
    {
        /// <summary>
        /// Holds the location in SI units; the public Location property is the only path that
        /// converts into or out of it.
        /// </summary>
        private Point3d _location
        {
            get;
            set;
        }

        public RhinoMaterial Material { get; set; }

        /// <summary>
        /// This duct reference is not written into the wrapped TendonBar, so the pairing exists
        /// only on this wrapper.
        /// </summary>
        public RhinoTendonDuct TendonDuct { get; set; }

        public int Id
        {
            get { return _iomObject.Id; }
            set { _iomObject.Id = value; }
        }

        public TendonBarType TendonType
        {
            get { return _iomObject.TendonType; }
            set { _iomObject.TendonType = value; }
        }
        
        public int PrestressingOrder
        {
            get { return _iomObject.PrestressingOrder; }
            set { _iomObject.PrestressingOrder = value; }
        }

        public int NumStrandsInTendon
        {
            get { return _iomObject.NumStrandsInTendon; }
            set { _iomObject.NumStrandsInTendon = value; }
        }

        public FatigueTypeOfPrestressingSteel PrestressReinforcementType
        {
            get { return _iomObject.PrestressReinforcementType; }
            set { _iomObject.PrestressReinforcementType = value; }
        }

        public int Phase
        {
            get { return _iomObject.Phase; }
            set { _iomObject.Phase = value; }
        }

        /// <summary>
        /// Reads return model-unit coordinates, while storage stays in SI.
        /// </summary>
        public Point3d Location
        {
            get { return RhinoUnitHelper.Instance.ConvertFromSI(_location); }
            set { _location = RhinoUnitHelper.Instance.ConvertToSI(value); }
        }

        public RhinoTendonBar(Point3d location, int id, TendonBarType tendonType, RhinoMaterial material, int prestressingOrder, int numStrandsInTendon, FatigueTypeOfPrestressingSteel prestressReinforcementType, int phase, RhinoTendonDuct tendonDuct)
        {
            Location = location;
            Id = id;
            TendonType = tendonType;
            Material = material;
            PrestressingOrder = prestressingOrder;
            NumStrandsInTendon = numStrandsInTendon;
            PrestressReinforcementType = prestressReinforcementType;
            Phase = phase;
            TendonDuct = tendonDuct;
        }
    }
}
