/*
 * Wraps a RhinoCrossSection as non-geometric Grasshopper goo, exposing its Id, Name and Guid and
 * producing text through DeserializeJson or DeserializeXML. It is always reported valid, it is
 * duplicated by sharing the same Value, and nothing is kept in a Grasshopper archive.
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
using System;
using GH_IO.Types;
using SyneLin.OpenModel.Geometry3D;
using VeltaLio.GHGoo.Interfaces;
using PrideZa.IOM2Rhino;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaCrossSection : GH_Goo<RhinoCrossSection>, IGH_XmlOutputObject, IGH_IdeaOpenObject
    {
        public GH_IdeaCrossSection() { }

        public GH_IdeaCrossSection(RhinoCrossSection css) : base(css) {}

        public GH_IdeaCrossSection(GH_IdeaCrossSection ghProject) : base(ghProject.Value) { }

        public override string ToString()
        {
            return Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaCrossSection(this);
        }



        public override bool IsValid => true;

        public override string TypeDescription => "IDEACrossSection";

        public override string TypeName => "IdeaStatiCaCrossSection";

        /// <summary>
        /// Reports failure without reading anything; Write reports success without writing
        /// anything.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }

        /// <summary>
        /// Without an argument the DeserializeXML branch runs; passing true switches to
        /// DeserializeJson.
        /// </summary>
        public string GetXmlString(bool Json = false)
        {
            if (Json)
            {
                return Value.DeserializeJson();
            }
            return Value.DeserializeXML();
        }
        public int Id { get { return Value.Id; } }
        public string Name { get { return Value.Name; } }
        /// <summary>
        /// Value.Guid formatted by Guid.ToString in the 36-character hyphenated form.
        /// </summary>
        public string UId { get { return Value.Guid.ToString(); } }
    }
}
