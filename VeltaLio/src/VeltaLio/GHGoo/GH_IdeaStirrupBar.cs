/*
 * Wraps a RhinoStirrup as Grasshopper goo in the same way as the longitudinal-bar wrapper.
 * Duplicate builds a new wrapper around the same Value through the copy constructor, and ToString
 * forwards to it.
 */
using VeltaLio.GHGoo.Interfaces;
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino.RhinoObjects.RCS;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaStirrupBar : GH_Goo<RhinoStirrup>
    {
        public GH_IdeaStirrupBar() { }
        public GH_IdeaStirrupBar(RhinoStirrup barProp) : base(barProp) { }
        public GH_IdeaStirrupBar(GH_IdeaStirrupBar ghBarProp) : base(ghBarProp.Value) { }
        public override string ToString()
        {
            return Value.ToString();
        }
        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaStirrupBar(this);
        }
        /// <summary>
        /// Always valid, even with no stirrup set.
        /// </summary>
        public override bool IsValid => true;
        public override string TypeDescription => "IDEAStirrupBar";
        public override string TypeName => "IdeaStatiCaStirrupBar";
        /// <summary>
        /// Reading fails and restores no stirrup, while Write below stores no fields but returns
        /// true.
        /// </summary>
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
