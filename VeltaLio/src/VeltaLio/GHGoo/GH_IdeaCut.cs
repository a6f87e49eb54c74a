/*
 * Carries a RhinoCut through Grasshopper and exposes it through three interfaces. GetXmlString
 * returns the cut as XML or JSON text, and Id, Name and UId read straight through to the wrapped
 * cut. Each of these reads Value at call time, so a reassigned Value is reflected at once rather
 * than held as a snapshot.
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
using System;
using System.Text.Json;
using System.Xml.Serialization;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaCut : GH_Goo<RhinoCut>, IGH_XmlOutputObject, IGH_Cut, IGH_IdeaOpenObject
    {
        public GH_IdeaCut()
        {
        }
        public GH_IdeaCut(RhinoCut cut) : base(cut) { }
        public GH_IdeaCut(GH_IdeaCut ghCut) : base(ghCut.Value) { }

        public override string ToString()
        {
            return (Value).ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaCut(this);
        }

        public override bool IsValid => true;

        public override string TypeDescription => "IDEACut";

        public override string TypeName => "IDEAStatiCaCut";

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }

        /// <summary>
        /// Json picks the branch: true calls DeserializeJson, and the default false calls
        /// DeserializeXML, so callers that pass nothing get XML.
        /// </summary>
        public string GetXmlString(bool Json = false)
        {
            if (Json)
                return Value.DeserializeJson();
            else
                return Value.DeserializeXML();
        }

        public int Id => Value.Id;

        public string Name => Value.Name;

        /// <summary>
        /// Formats the wrapped Guid as text on each access instead of storing it.
        /// </summary>
        public string UId => Value.Guid.ToString();
    }
}
