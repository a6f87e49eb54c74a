/*
 * Wraps a RhinoAnchorGrid as non-geometric Grasshopper goo that is always reported valid, with its
 * text taken from the grid's own ToString.
 */
using PrideZa.IOM2Rhino.RhinoObjects;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel;
using Rhino.Geometry;
using Rhino.Display;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaAnchorGrid : GH_Goo<RhinoAnchorGrid>
    {
        public GH_IdeaAnchorGrid() : base() { }

        public GH_IdeaAnchorGrid(RhinoAnchorGrid anchorGrid) : base(anchorGrid) { }

        public GH_IdeaAnchorGrid(GH_IdeaAnchorGrid ghAnchorGrid) : base(ghAnchorGrid.Value) { }

        public override bool IsValid => true;

        public override string TypeName => "IDEAAnchorGrid";

        public override string TypeDescription => "IdeaStatiCaAnchorGrid";

        /// <summary>
        /// Passes the same Value into a new wrapper through the copy constructor; nothing is
        /// cloned.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaAnchorGrid(this);
        }

        public override string ToString()
        {
            // Calls Value.ToString() directly, so it needs a non-null Value.
            return Value.ToString();
        }
    }
}
