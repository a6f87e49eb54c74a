/*
 * Wraps a RhinoReinforcedBar as plain Grasshopper data so longitudinal reinforcement bars can pass
 * between components. It adds nothing beyond the standard Goo members and has no export, geometry
 * or id accessors.
 */
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino;
using PrideZa.IOM2Rhino.Interop;

namespace PrideZa.Grasshopper
{
    public class GH_IdeaLongitudinalBar : GH_Goo<RhinoReinforcedBar>
    {
        #region constructors
        public GH_IdeaLongitudinalBar() { }
        public GH_IdeaLongitudinalBar(RhinoReinforcedBar barProp) : base(barProp) { }
        public GH_IdeaLongitudinalBar(GH_IdeaLongitudinalBar ghBarProp) : base(ghBarProp.Value) { }
        #endregion
        #region properties

        public override string ToString() => Value.ToString();
        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaLongitudinalBar(this);
        }

        /// <summary>
        /// Always true; the bar's properties are never examined.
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
            get { return "IDEALongitudinalBar"; }
        }
        public override string TypeName
        {
            get { return "IdeaStatiCaLongitudinalBar"; }
        }
        #endregion properties

        #region Reading and Writing
        /// <summary>
        /// Read restores nothing and reports false; Write records nothing and reports true.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader) { return false; }
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
        #endregion Reading and Writing
    }
}
