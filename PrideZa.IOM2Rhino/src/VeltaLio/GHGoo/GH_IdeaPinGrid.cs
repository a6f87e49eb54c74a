/*
 * Wraps a RhinoPinGrid so a grid of pins can pass between Grasshopper components. Only the basic
 * GH_Goo members are overridden; Read and Write keep their GH_Goo defaults, and ToString and
 * Duplicate act on Value.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino.RhinoObjects;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaPinGrid : GH_Goo<RhinoPinGrid>
    {

        public GH_IdeaPinGrid()
            : base() { }

        public GH_IdeaPinGrid(RhinoPinGrid pinGrid) :
            base(pinGrid) { }



        public GH_IdeaPinGrid(GH_IdeaPinGrid ghPinGrid)
            : base(ghPinGrid.Value) { }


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

        /// <summary>
        /// The copy constructor hands this wrapper's Value to the new one; no copy of the
        /// RhinoPinGrid is made here.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaPinGrid(this);
        }

        public override string ToString()
        {
            return this.Value.ToString();
        }
    }
}
