/*
 * Wraps a RhinoLoadGroup as Grasshopper data with the open-model identity members Id, Name and
 * UId. It does not implement IGH_IdeaLoading, so code that filters on that interface skips load
 * groups while still treating them as open objects.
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
using System;
using System.Text.Json;
using System.Xml.Serialization;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaLoadGroup : GH_Goo<RhinoLoadGroup>, IGH_IdeaOpenObject
    {
        public GH_IdeaLoadGroup()
        {
        }
        public GH_IdeaLoadGroup(RhinoLoadGroup loadGroup) : base(loadGroup) { }
        public GH_IdeaLoadGroup(GH_IdeaLoadGroup ghLoadGroup) : base(ghLoadGroup.Value) { }

        public override string ToString()
        {
            return (Value).ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaLoadGroup(this);
        }

        /// <summary>
        /// Returns true whatever Value holds, so Grasshopper never flags a load group as invalid.
        /// </summary>
        public override bool IsValid => true;

        public override string TypeDescription => "IDEALoadGroup";

        public override string TypeName => "IdeaStatiCaLoadGroup";

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }

        /// <summary>
        /// Id, Name and UId are read from the group again on each access rather than cached.
        /// </summary>
        public int Id => Value.Id;

        public string Name => Value.Name;

        public string UId => Value.Guid.ToString();
    }
}
