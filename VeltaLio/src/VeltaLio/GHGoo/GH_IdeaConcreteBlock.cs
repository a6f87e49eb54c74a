/*
 * Wraps a RhinoConcreteBlock as Grasshopper goo with fixed type names, a validity check that
 * always returns true, and text taken from the block's own ToString. Duplicate builds a new
 * wrapper from the existing one's Value.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino.RhinoObjects;


namespace VeltaLio.GHGoo
{
    /// <summary>
    /// Grasshopper wrapper around <see cref="RhinoConcreteBlock"/>
    /// </summary>
    public class GH_IdeaConcreteBlock : GH_Goo<RhinoConcreteBlock>
    {
        #region Constructors
        public GH_IdeaConcreteBlock()
        {
        }

        public GH_IdeaConcreteBlock(RhinoConcreteBlock block) : base(block)
        {
        }

        /// <summary>
        /// Takes the source's Value without copying it here, and passing null throws
        /// NullReferenceException.
        /// </summary>
        public GH_IdeaConcreteBlock(GH_IdeaConcreteBlock ghBlock) : base(ghBlock.Value)
        {
        }
        #endregion

        /// <summary>
        /// Does not look at Value, so an empty wrapper still reports itself as valid.
        /// </summary>
        public override bool IsValid => true;


        public override string TypeName
        {
            get { return "IDEAConcreteBlock"; }
        }

        public override string TypeDescription
        {
            get { return "IdeaStatiCaConcreteBlock"; }
        }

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
