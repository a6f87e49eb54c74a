/*
 * Members for placing an object into a RhinoDoc under import options, and supplying its object
 * attributes, layer name and layer colour.
 */
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;

namespace PrideZa.IOM2Rhino.Interfaces
{
    public interface IBakeToRhino
    {
        void BakeToRhino(RhinoDoc doc, RhinoImportOptions options);


        ObjectAttributes GetObjectAttributes(RhinoDoc doc);

        string GetLayerName();
        System.Drawing.Color GetLayerColor();

    }
}
