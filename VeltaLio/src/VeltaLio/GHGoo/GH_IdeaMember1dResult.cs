/*
 * Wraps a RhinoMemberResult so member results can move between Grasshopper components. It adds no
 * interfaces or members beyond the GH_Goo overrides. ToString defers to the wrapped result, and
 * Duplicate builds a new wrapper through the copy constructor.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Model;
using PrideZa.IOM.Serialization;
using PrideZa.IOM2Rhino;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo.Interfaces;
using Rhino.Display;
using Rhino.Geometry;
using System.Text.Json;
using System.Xml.Serialization;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaMember1dResult : GH_Goo<RhinoMemberResult>
    {
        public GH_IdeaMember1dResult()
        {
        }
        public GH_IdeaMember1dResult(RhinoMemberResult Member1dResult) : base(Member1dResult) { }
        public GH_IdeaMember1dResult(GH_IdeaMember1dResult ghMember1dResult) : base(ghMember1dResult.Value) { }

        public override string ToString()
        {
            // The text that Grasshopper panels show comes entirely from the result's own ToString.
            return (Value).ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaMember1dResult(this);
        }

        /// <summary>
        /// Reports valid without inspecting Value, so empty or null results still pass
        /// Grasshopper's validity check.
        /// </summary>
        public override bool IsValid => true;

        public override string TypeDescription => "IDEAMember1dResult";

        public override string TypeName => "IdeaStatiCaMember1dResult";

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
