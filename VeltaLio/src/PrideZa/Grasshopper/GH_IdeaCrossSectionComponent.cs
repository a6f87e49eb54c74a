/*
 * Wraps a RhinoCrossSectionComponent as plain Grasshopper data so single pieces of a cross-section
 * can be passed between components. It offers no export, geometry or id accessors, only the
 * standard Goo members.
 */
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino;

namespace PrideZa.Grasshopper
{
    public class GH_IdeaCrossSectionComponent : GH_Goo<RhinoCrossSectionComponent>
    {
        #region constructors
        public GH_IdeaCrossSectionComponent() { }
        public GH_IdeaCrossSectionComponent(RhinoCrossSectionComponent css) : base(css) { }
        public GH_IdeaCrossSectionComponent(GH_IdeaCrossSectionComponent ghProject) : base(ghProject.Value) { }
        #endregion
        #region properties

        public override string ToString() => Value.ToString();
        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaCrossSectionComponent(this);
        }
        /// <summary>
        /// Reports valid regardless of the wrapped component.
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
            get { return "IDEACrossSectionComponent"; }
        }

        public override string TypeName
        {
            get { return "IdeaStatiCaCrossSectionComponent"; }
        }


        #endregion properties

        #region Reading and Writing
        /// <summary>
        /// Read gives back false and restores nothing; Write records nothing and returns true.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader) { return false; }
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
        #endregion Reading and Writing
    }
}
