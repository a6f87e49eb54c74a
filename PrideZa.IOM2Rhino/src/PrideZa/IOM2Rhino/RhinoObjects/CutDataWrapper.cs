/*
 * Gives access to a plane-cut record held in Item. Its four properties, plane point, normal
 * vector, direction and offset, read and write the same-named members of Item with no check or
 * conversion. The wrapper keeps no state beyond Item.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Geometry3D;
using PrideZa.IOM2Rhino.OpenModelRS;
using SyneLin.OpenModel.Connection;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    public class CutDataWrapper : ConItemWrapper<SyneLin.OpenModel.Connection.CutData>
    {
        public CutDataWrapper(SyneLin.OpenModel.Connection.CutData data)
        {
            Item = data;
        }

        public Point3D PlanePoint
        {
            get{return Item.PlanePoint;}
            set{Item.PlanePoint = value;}
        }

        public Vector3D NormalVector
        {
            get{return Item.NormalVector;}
            set{Item.NormalVector = value;}
        }

        public CutOrientation Direction
        {
            get{return Item.Direction;}
            set{Item.Direction = value;}
        }

        public double Offset
        {
            get { return Item.Offset; }
            set { Item.Offset = value; }
        }
    }
}
