/*
 * Wraps a RhinoReinforcedBar as Grasshopper goo so it can pass between components. Duplicate and
 * the copy constructor put the same Value into a new wrapper, and ToString forwards to that Value.
 */
using VeltaLio.GHGoo.Interfaces;
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino.RhinoObjects.RCS;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaLongitudinalBar : GH_Goo<RhinoReinforcedBar>
    {
        public GH_IdeaLongitudinalBar() { }
        public GH_IdeaLongitudinalBar(RhinoReinforcedBar barProp) : base(barProp) { }
        public GH_IdeaLongitudinalBar(GH_IdeaLongitudinalBar ghBarProp) : base(ghBarProp.Value) { }
        public override string ToString()
        {
            return Value.ToString();
        }
        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaLongitudinalBar(this);
        }
        /// <summary>
        /// Reports valid whatever Value holds, even after the parameterless constructor.
        /// </summary>
        public override bool IsValid => true;

        public override string TypeDescription => "IDEALongitudinalBar";

        public override string TypeName => "IdeaStatiCaLongitudinalBar";

        /// <summary>
        /// Returns false without reading, so no bar is restored from a saved file.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        /// <summary>
        /// Writes no fields yet reports success.
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
    }
}
