/*
 * Wraps a RhinoStirrup as plain Grasshopper data so stirrup definitions can be passed between
 * components. It has only the standard Goo members and no export, preview or id accessors.
 */
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino;
using PrideZa.IOM2Rhino.Interop;

namespace PrideZa.Grasshopper
{
    public class GH_IdeaStirrupBar : GH_Goo<RhinoStirrup>
    {
        #region constructors
        public GH_IdeaStirrupBar() { }
        public GH_IdeaStirrupBar(RhinoStirrup barProp) : base(barProp) { }
        public GH_IdeaStirrupBar(GH_IdeaStirrupBar ghBarProp) : base(ghBarProp.Value) { }
        #endregion
        #region properties

        public override string ToString() => Value.ToString();
        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaStirrupBar(this);
        }
        /// <summary>
        /// Every instance counts as valid; the stirrup is not inspected.
        /// </summary>
        public override bool IsValid
        {
            get
            {
                return true;
            }
        }
        public override string TypeDescription
        {
            get { return "IDEAStirrupBar"; }
        }

        public override string TypeName
        {
            get { return "IdeaStatiCaStirrupBar"; }
        }


        #endregion properties

        #region Reading and Writing
        /// <summary>
        /// Read yields false with nothing restored; Write yields true with nothing written.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader) { return false; }
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
        #endregion Reading and Writing
    }
}
