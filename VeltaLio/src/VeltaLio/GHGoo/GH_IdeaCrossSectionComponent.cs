/*
 * Wraps a RhinoCrossSectionComponent as Grasshopper data so it can pass between component
 * parameters. The constructors set the wrapped Value, Duplicate builds a new wrapper from it
 * through the copy constructor, and the type names label it in the Grasshopper interface.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo.Interfaces;
using Rhino.Geometry;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaCrossSectionComponent : GH_Goo<RhinoCrossSectionComponent>
    {
        public GH_IdeaCrossSectionComponent()
        {
        }
        public GH_IdeaCrossSectionComponent(RhinoCrossSectionComponent css) : base(css)
        {
        }
        /// <summary>
        /// Hands the source's Value straight to the base constructor; nothing in this class clones
        /// the wrapped object.
        /// </summary>
        public GH_IdeaCrossSectionComponent(GH_IdeaCrossSectionComponent ghProject) : base(ghProject.Value) { }

        public override string ToString()
        {
            return (Value).ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaCrossSectionComponent(this);
        }

        public override bool IsValid => true;

        public override string TypeDescription => "IDEACrossSectionComponent";

        public override string TypeName => "IdeaStatiCaCrossSectionComponent";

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
