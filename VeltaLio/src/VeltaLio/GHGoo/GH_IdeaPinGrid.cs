/*
 * Wraps a RhinoPinGrid as plain Grasshopper goo. It has no serialisation overrides or project
 * interfaces, and Duplicate rewraps the source's Value through the copy constructor.
 */
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo.Interfaces;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaPinGrid : GH_Goo<RhinoPinGrid>
    {
        public GH_IdeaPinGrid() : base() { }
        public GH_IdeaPinGrid(RhinoPinGrid pinGrid) : base(pinGrid) { }
        /// <summary>
        /// Copy constructor used by Duplicate; only Value is carried over because the class keeps
        /// no other state.
        /// </summary>
        public GH_IdeaPinGrid(GH_IdeaPinGrid ghPinGrid) : base(ghPinGrid.Value) { }

        public override bool IsValid
        {
            get { return true; }
        }

        public override string TypeName
        {
            get { return "IDEAPinGrid"; }
        }

        public override string TypeDescription
        {
            get { return "IdeaStatiCaPinGrid"; }
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaPinGrid(this);
        }
        public override string ToString()
        {
            // Text comes entirely from the grid's own ToString.
            return Value.ToString();
        }
    }
}
