/*
 * Wraps a RhinoReferenceElement as plain Grasshopper data with no geometry, preview or casting of
 * its own. Duplicate builds a new wrapper around the same Value through the copy constructor, and
 * ToString forwards to the wrapped element.
 */
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;

using PrideZa.IOM2Rhino.RhinoObjects;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaReferenceElement : GH_Goo<RhinoReferenceElement>
    {
        public GH_IdeaReferenceElement()
        {
        }

        public GH_IdeaReferenceElement(RhinoReferenceElement ReferenceElement) : base(ReferenceElement)
        {
        }

        public GH_IdeaReferenceElement(GH_IdeaReferenceElement ghReferenceElement) : base(ghReferenceElement.Value)
        {
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaReferenceElement(this);
        }

        /// <summary>
        /// Reports true even when no element is wrapped.
        /// </summary>
        public override bool IsValid => true;
        public override string TypeDescription => "IDEAReferenceElement";

        public override string TypeName => "IdeaStatiCaReferenceElement";

        public override bool Read(GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IWriter writer)
        {
            return true;
        }
    }
}
