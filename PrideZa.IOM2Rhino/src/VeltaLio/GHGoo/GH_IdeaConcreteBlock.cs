/*
 * Wraps a RhinoConcreteBlock as non-geometric Grasshopper goo that is always reported valid, with
 * its text taken from the block's own ToString.
 */
using PrideZa.IOM2Rhino.RhinoObjects;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel;
using Rhino.Geometry;
using Rhino.Display;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaConcreteBlock : GH_Goo<RhinoConcreteBlock>
    {
        public GH_IdeaConcreteBlock() : base() { }
        
        public GH_IdeaConcreteBlock(RhinoConcreteBlock block) : base(block) { }

        public GH_IdeaConcreteBlock(GH_IdeaConcreteBlock ghBlock) : base(ghBlock.Value) { }

        public override bool IsValid => true;

        public override string TypeName => "IDEAConcreteBlock";

        public override string TypeDescription => "IdeaStatiCaConcreteBlock";

        /// <summary>
        /// Builds a new wrapper around the same Value through the copy constructor; the block
        /// itself is not cloned.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaConcreteBlock(this);
        }

        public override string ToString()
        {
            return Value.ToString();
        }
    }
}
