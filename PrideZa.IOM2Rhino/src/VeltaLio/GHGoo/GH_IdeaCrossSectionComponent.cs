/*
 * Wraps a RhinoCrossSectionComponent as non-geometric Grasshopper goo that is always reported
 * valid, with its text taken from the component's own ToString. Unlike the cross-section wrapper,
 * it offers no JSON or XML output and no Id, Name or UId members.
 */
using Grasshopper.Documentation;
using GH_IO.Serialization;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.CrossSection;
using VeltaLio.GHGoo.Tools;
using VeltaLio.lib;
using IdeaStatiCaPlugin;
using Rhino;
using Rhino.Geometry;
using GH_IO.Types;
using SyneLin.OpenModel.Geometry3D;
using VeltaLio.GHGoo.Interfaces;
using PrideZa.IOM2Rhino;
using PrideZa.IOM2Rhino.RhinoObjects;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaCrossSectionComponent : GH_Goo<RhinoCrossSectionComponent>
    {
        public GH_IdeaCrossSectionComponent() { }

        public GH_IdeaCrossSectionComponent(RhinoCrossSectionComponent css) : base(css) { }

        public GH_IdeaCrossSectionComponent(GH_IdeaCrossSectionComponent ghProject) : base(ghProject.Value) { }

        public override string ToString()
        {
            // Requires a non-null Value, since it calls ToString on it directly.
            return Value.ToString();
        }

        /// <summary>
        /// Passes the same Value to a new wrapper; the component is not cloned.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaCrossSectionComponent(this);
        }



        public override bool IsValid => true;

        public override string TypeDescription => "IDEACrossSectionComponent";

        public override string TypeName => "IdeaStatiCaCrossSectionComponent";

        /// <summary>
        /// Read reports failure and Write reports success, and neither touches the archive, so
        /// saved definitions do not carry this value.
        /// </summary>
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
