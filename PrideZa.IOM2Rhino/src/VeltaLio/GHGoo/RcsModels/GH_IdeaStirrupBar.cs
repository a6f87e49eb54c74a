/*
 * Wraps a RhinoStirrup as Grasshopper goo so stirrup data can pass between components, with its
 * text taken from the stirrup's own ToString.
 */
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using PrideZa.IOM2Rhino.RhinoObjects.RCS;

namespace VeltaLio.GHGoo.RcsModels
{
    public class GH_IdeaStirrupBar : GH_Goo<RhinoStirrup>
    {
        public GH_IdeaStirrupBar() : base()
        {
        }

        public GH_IdeaStirrupBar(RhinoStirrup barProp) : base(barProp)
        {
        }

        public GH_IdeaStirrupBar(GH_IdeaStirrupBar ghBarProp) : base(ghBarProp.Value)
        {
        }

        public override string ToString() => Value.ToString();

        /// <summary>
        /// The copy constructor hands the same Value to the new wrapper, and there is no
        /// DeepCopyJson step here.
        /// </summary>
        public override IGH_Goo Duplicate() => new GH_IdeaStirrupBar(this);
        public override bool IsValid => true;
        public override string TypeDescription => "IDEAStirrupBar";
        public override string TypeName => "IdeaStatiCaStirrupBar";
        public override bool Read(GH_IReader reader) => false;
        public override bool Write(GH_IWriter writer) => true;
    }
}
