/*
 * Wraps a RhinoReferenceElement as Grasshopper goo so it can pass between components. It
 * implements no project interfaces and has no geometry. ToString and Duplicate work from the held
 * Value.
 */
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo.Interfaces;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaReferenceElement : GH_Goo<RhinoReferenceElement>
    {
        public GH_IdeaReferenceElement() : base() { }

        public GH_IdeaReferenceElement(RhinoReferenceElement ReferenceElement) : base(ReferenceElement) { }

        /// <summary>
        /// Copy constructor behind Duplicate; it gives the base constructor the source's Value.
        /// </summary>
        public GH_IdeaReferenceElement(GH_IdeaReferenceElement ghReferenceElement) : base(ghReferenceElement.Value) { }

        public override string ToString()
        {
            // Value is used without a null check, so this relies on a constructor having supplied
            // one.
            return Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaReferenceElement(this);
        }

        public override bool IsValid
        {
            get { return true; }
        }

        public override string TypeDescription
        {
            get { return "IDEAReferenceElement"; }
        }

        public override string TypeName
        {
            get { return "IdeaStatiCaReferenceElement"; }
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
    }
}
