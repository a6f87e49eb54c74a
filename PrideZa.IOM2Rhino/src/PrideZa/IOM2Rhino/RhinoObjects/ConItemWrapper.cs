/*
 * Generic wrapper that carries an OpenElementId together with one Item of any type in a public
 * field.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;
using PrideZa.IOM2Rhino.Interfaces;
using PrideZa.IOM2Rhino.Utils;
using Rhino.FileIO;
using Rhino.Geometry;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    public class ConItemWrapper<T> : OpenElementId
    {
        public T Item;
    }
}
