/*
 * Adapts Open Model WeldData to the connection item wrapper. The constructor stores the data as
 * Item and copies its Id. Every property reads and writes straight through to the matching
 * WeldData member, so the wrapper keeps no separate values.
 */
using PrideZa.IOM2Rhino.OpenModelRS;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    public class WeldWrapper : ConItemWrapper<SyneLin.OpenModel.Connection.WeldData>
    {
        public WeldWrapper(SyneLin.OpenModel.Connection.WeldData data)
        {
            Item = data;
            // Copied once here; RhinoWeld.SetIomObject later sets both Id values.
            Id = data.Id;
        }

        public string Name { get { return Item.Name; } set { Item.Name = value; } }

        public double Thickness { get { return Item.Thickness; } set { Item.Thickness = value; } }

        public string Material { get { return Item.Material; } set { Item.Material = value; } }

        public SyneLin.OpenModel.Connection.WeldType WeldType { get { return Item.WeldType; } set { Item.WeldType = value; } }

        public System.Collections.Generic.List<string> ConnectedPartIds { get { return Item.ConnectedPartIds; } set { Item.ConnectedPartIds = value; } }

        public SyneLin.OpenModel.Geometry3D.Point3D Start { get { return Item.Start; } set { Item.Start = value; } }

        public SyneLin.OpenModel.Geometry3D.Point3D End { get { return Item.End; } set { Item.End = value; } }
    }
}
