/*
 * Wraps a RhinoLoadCombinationItem as Grasshopper data and marks it as loading data through
 * IGH_IdeaLoading. It implements neither IGH_IdeaOpenObject nor any Id, Name or UId members, so it
 * exposes no identity of its own. ToString is the only member that reports anything about the
 * wrapped item.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Geometry;
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Model;
using PrideZa.IOM.Serialization;
using PrideZa.IOM2Rhino;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo.Interfaces;
using Rhino;
using Rhino.Display;
using Rhino.Geometry;
using System.Text.Json;
using System.Xml.Serialization;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaLoadCombinationItem : GH_Goo<RhinoLoadCombinationItem>, IGH_IdeaLoading
    {
        public GH_IdeaLoadCombinationItem()
        {
        }
        public GH_IdeaLoadCombinationItem(RhinoLoadCombinationItem LoadCombinationItem) : base(LoadCombinationItem) { }
        /// <summary>
        /// Takes the other wrapper's Value as it is. Duplicate depends on this constructor to build
        /// its result.
        /// </summary>
        public GH_IdeaLoadCombinationItem(GH_IdeaLoadCombinationItem ghLoadCombinationItem) : base(ghLoadCombinationItem.Value) { }

        public override string ToString()
        {
            return (Value).ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaLoadCombinationItem(this);
        }

        public override bool IsValid => true;

        public override string TypeDescription => "IDEALoadCombinationItem";

        public override string TypeName => "IdeaStatiCaLoadCombinationItem";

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
