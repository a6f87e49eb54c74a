/*
 * Wraps a RhinoPin as plain Grasshopper goo with no serialisation overrides or project interfaces.
 * Duplicate builds a new wrapper around the source's Value.
 */
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo.Interfaces;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaPin : GH_Goo<RhinoPin>
    {
        public GH_IdeaPin() : base() { }
        public GH_IdeaPin(RhinoPin pin) : base(pin) { }
        /// <summary>
        /// Copy constructor used by Duplicate; it forwards the source's Value.
        /// </summary>
        public GH_IdeaPin(GH_IdeaPin ghPin) : base(ghPin.Value) { }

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

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaPin(this);
        }
        public override string ToString()
        {
            // Text comes entirely from the pin's own ToString.
            return Value.ToString();
        }
    }
}
