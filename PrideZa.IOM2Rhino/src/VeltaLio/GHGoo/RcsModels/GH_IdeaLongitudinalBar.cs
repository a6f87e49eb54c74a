/*
 * Wraps a RhinoReinforcedBar as Grasshopper goo, with its display text taken from the bar's own
 * ToString.
 */
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using PrideZa.IOM2Rhino.RhinoObjects.RCS;

namespace VeltaLio.GHGoo.RcsModels
{
    public class GH_IdeaLongitudinalBar : GH_Goo<RhinoReinforcedBar>
    {
        public GH_IdeaLongitudinalBar() : base()
        {
        }

        public GH_IdeaLongitudinalBar(RhinoReinforcedBar barProp) : base(barProp)
        {
        }

        public GH_IdeaLongitudinalBar(GH_IdeaLongitudinalBar ghBarProp) : base(ghBarProp.Value)
        {
        }

        public override string ToString() => Value.ToString();

        /// <summary>
        /// Goes through the copy constructor, which hands this wrapper's Value to the new one
        /// without the DeepCopyJson step the result wrappers use.
        /// </summary>
        public override IGH_Goo Duplicate() => new GH_IdeaLongitudinalBar(this);
        public override bool IsValid => true;
        public override string TypeDescription => "IDEALongitudinalBar";
        public override string TypeName => "IdeaStatiCaLongitudinalBar";
        public override bool Read(GH_IReader reader) => false;
        public override bool Write(GH_IWriter writer) => true;
    }
}
