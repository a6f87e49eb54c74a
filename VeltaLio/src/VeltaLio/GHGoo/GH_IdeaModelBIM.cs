/*
 * Wraps a RhinoModelBim as Grasshopper data and adds nothing beyond the GH_Goo overrides. Its type
 * labels name it a project rather than a BIM model, and those strings are what Grasshopper shows
 * users for this data.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo.Interfaces;
using Rhino.Geometry;
using System.Xml.Serialization;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaModelBIM : GH_Goo<RhinoModelBim>
    {
        public GH_IdeaModelBIM()
        {
        }
        public GH_IdeaModelBIM(RhinoModelBim project) : base(project) { }
        /// <summary>
        /// Duplicate goes through this constructor, which reuses the source's Value without cloning
        /// it here.
        /// </summary>
        public GH_IdeaModelBIM(GH_IdeaModelBIM ghProject) : base(ghProject.Value) { }

        public override string ToString()
        {
            return (Value).ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaModelBIM(this);
        }

        public override bool IsValid => true;

        public override string TypeDescription => "IDEAProject";

        public override string TypeName => "IdeaStatiCaProject";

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
