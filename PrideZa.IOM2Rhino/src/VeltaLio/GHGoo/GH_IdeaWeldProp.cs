/*
 * Wraps the nested RhinoWeld.RhinoWeldProperty as plain Grasshopper data without geometry or
 * preview. Copies go through the copy constructor around the same Value, and ToString forwards to
 * that value. IsValid reports true in every case, including when nothing is wrapped.
 */
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;

using PrideZa.IOM2Rhino.RhinoObjects;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaWeldProp : GH_Goo<RhinoWeld.RhinoWeldProperty>
    {
        public GH_IdeaWeldProp()
        {
        }

        public GH_IdeaWeldProp(RhinoWeld.RhinoWeldProperty weldProp) : base(weldProp)
        {
        }

        public GH_IdeaWeldProp(GH_IdeaWeldProp ghWeldProp) : base(ghWeldProp.Value)
        {
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaWeldProp(this);
        }

        public override bool IsValid => true;
        public override string TypeDescription => "IDEAWeldProp";

        public override string TypeName => "IdeaStatiCaWeldProp";

        public override bool Read(GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IWriter writer)
        {
            return true;
        }
    }
}
