/*
 * Wraps a RhinoPin for Grasshopper with the basic GH_Goo members. It does not override Read or
 * Write, so the GH_Goo defaults apply, while ToString and Duplicate work from Value.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino.RhinoObjects;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaPin : GH_Goo<RhinoPin>
    {
        
        public GH_IdeaPin()
            : base() { }

        public GH_IdeaPin(RhinoPin pin) :
            base(pin) { }



        public GH_IdeaPin(GH_IdeaPin ghPin)
            : base(ghPin.Value) { }


        public override bool IsValid
        {
            get { return true; }
        }

        public override string TypeName
        {
            get { return "IDEAPin"; }
        }

        public override string TypeDescription
        {
            get { return "IdeaStatiCaPin"; }
        }

        /// <summary>
        /// Duplicate passes Value on through the copy constructor; the RhinoPin is not copied here.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaPin(this);
        }

        public override string ToString()
        {
            return this.Value.ToString();
        }
    }
}
