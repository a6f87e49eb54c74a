/*
 * Wraps a RhinoAnchorGrid so Grasshopper can pass it between components as goo, with fixed type
 * names and text taken from the grid's own ToString. Duplicate goes through the copy constructor,
 * which hands the existing Value to a new wrapper.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino.RhinoObjects;


namespace VeltaLio.GHGoo
{
    /// <summary>
    /// Grasshopper wrapper around <see cref="RhinoAnchorGrid"/>
    /// </summary>
    public class GH_IdeaAnchorGrid : GH_Goo<RhinoAnchorGrid>
    {
        #region Constructors
        public GH_IdeaAnchorGrid()
        {
        }

        public GH_IdeaAnchorGrid(RhinoAnchorGrid anchorGrid) : base(anchorGrid)
        {
        }

        /// <summary>
        /// Passes on the source wrapper's Value without copying it here, and a null source throws
        /// NullReferenceException.
        /// </summary>
        public GH_IdeaAnchorGrid(GH_IdeaAnchorGrid ghAnchorGrid) : base(ghAnchorGrid.Value)
        { }
        #endregion

        /// <summary>
        /// Returns true without inspecting Value, so even a wrapper with no grid passes validity
        /// checks.
        /// </summary>
        public override bool IsValid => true;


        public override string TypeName
        {
            get { return "IDEAAnchorGrid"; }
        }

        public override string TypeDescription
        {
            get { return "IdeaStatiCaAnchorGrid"; }
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaAnchorGrid(this);
        }

        public override string ToString()
        {
            return Value.ToString();
        }
    }
}
