/*
 * Wraps a RhinoWeld.RhinoWeldProperty as plain Grasshopper goo so weld settings can travel between
 * components. ToString and Duplicate work from the held Value.
 */
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo.Interfaces;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaWeldProp : GH_Goo<RhinoWeld.RhinoWeldProperty>
    {
        public GH_IdeaWeldProp() : base() { }

        public GH_IdeaWeldProp(RhinoWeld.RhinoWeldProperty weldProp) : base(weldProp) { }

        /// <summary>
        /// Copy constructor used by Duplicate; it passes the source's Value to the base
        /// constructor.
        /// </summary>
        public GH_IdeaWeldProp(GH_IdeaWeldProp ghWeldProp) : base(ghWeldProp.Value) { }

        public override string ToString()
        {
            // Value is not null-checked, so this relies on a constructor having supplied one.
            return Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaWeldProp(this);
        }

        public override bool IsValid
        {
            get { return true; }
        }

        public override string TypeDescription
        {
            get { return "IDEAWeldProp"; }
        }

        public override string TypeName
        {
            get { return "IdeaStatiCaWeldProp"; }
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
    }
}
