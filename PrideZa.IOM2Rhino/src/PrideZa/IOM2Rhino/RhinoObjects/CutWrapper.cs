/*
 * Presents a beam-by-beam cut record, held in Item, as read-write properties. They cover the
 * modified and cutting references, weld settings, offset, cut method, orientation, plane choice
 * and cut part. Every property passes its get and set straight to the wrapped record with no check
 * or conversion. The wrapper holds no state beyond Item, so reading a property gives the record's
 * current value.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Geometry3D;
using PrideZa.IOM2Rhino.OpenModelRS;
using SyneLin.OpenModel.Connection;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    public class CutWrapper : ConItemWrapper<SyneLin.OpenModel.Connection.CutBeamByBeamData>
    {
        /// <summary>
        /// Stores the given record as Item. Nothing is checked here, so a null record only shows up
        /// when a property is first read or written.
        /// </summary>
        public CutWrapper(SyneLin.OpenModel.Connection.CutBeamByBeamData cut)
        {
            Item = cut;
        }

        public ReferenceElement ModifiedObject
        {
            get { return Item.ModifiedObject; }
            set { Item.ModifiedObject = value; }
        }
        public ReferenceElement CuttingObject
        {
            get { return Item.CuttingObject; }
            set { Item.CuttingObject = value; }
        }
        public bool IsWeld
        {
            get { return Item.IsWeld; }
            set { Item.IsWeld = value; }
        }
        public string Name
        {
            get{ return Item.Name;}
            set{ Item.Name = value;}
        }
        public double WeldThickness
        {
            get{ return Item.WeldThickness;}
            set{Item.WeldThickness = value;}
        }
        public WeldType WeldType
        {
            get { return Item.WeldType; }
            set { Item.WeldType = value; }
        }
        public double Offset
        {
            get { return Item.Offset; }
            set { Item.Offset = value; }
        }
        public CutMethod Method
        {
            get { return Item.Method; }
            set { Item.Method = value; }
        }
        /// <summary>
        /// This property has a different name from the record's member it uses: it reads and writes
        /// ExtendBeforeCut.
        /// </summary>
        public bool ExtendMember
        {
            get { return Item.ExtendBeforeCut; }
            set { Item.ExtendBeforeCut = value; }
        }
        public CutOrientation Orientation
        {
            get { return Item.Orientation; }
            set { Item.Orientation = value; }
        }
        public DistanceComparison PlaneOnCuttingObject
        {
            get { return Item.PlaneOnCuttingObject; }
            set { Item.PlaneOnCuttingObject = value; }
        }
        public CutPart CutPart
        {
            get { return Item.CutPart; }
            set { Item.CutPart = value; }
        }
    }
}
