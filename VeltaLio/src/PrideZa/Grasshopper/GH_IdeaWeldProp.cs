/*
 * Wraps a RhinoWeldProperty as Grasshopper data so weld settings can flow between components.
 * Unlike most of the other wrappers, it has no text export, no id accessors and no geometry.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino;
using PrideZa.IOM2Rhino.RhinoWeld;
using Rhino.Geometry;

namespace PrideZa.Grasshopper
{
    public class GH_IdeaWeldProp : GH_Goo<PrideZa.IOM2Rhino.RhinoWeld.RhinoWeldProperty>
    {

        #region constructors
        public GH_IdeaWeldProp() { }
        public GH_IdeaWeldProp(PrideZa.IOM2Rhino.RhinoWeld.RhinoWeldProperty weldProp) : base(weldProp) { }
        public GH_IdeaWeldProp(GH_IdeaWeldProp ghWeldProp) : base(ghWeldProp.Value) { }
        #endregion
        #region properties
        public override string ToString() => Value.ToString();
        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaWeldProp(this);
        }
        /// <summary>
        /// Always true; the wrapped weld property is never inspected.
        /// </summary>
        public override bool IsValid
        {
            get
            {
                return true;
            }
        }
        public override string TypeDescription
        {
            get { return "IDEAWeldProp"; }
        }

        public override string TypeName
        {
            get { return "IdeaStatiCaWeldProp"; }
        }


        #endregion properties

        #region Reading and Writing
        /// <summary>
        /// Read returns false without restoring anything; Write stores no fields but still reports
        /// success.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader) { return false; }
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
        #endregion Reading and Writing
    }
}
