/*
 * Wraps a RhinoCrossSection for Grasshopper with no geometry, exposing its Id, Name and UId and
 * its serialized form through GetXmlString.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel;
using PrideZa.IOM2Rhino;
using VeltaLio.GHGoo.Interfaces;
using Rhino.Geometry;
using System;
using System.Xml.Serialization;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaCrossSection : GH_Goo<RhinoCrossSection>, IGH_XmlOutputObject, IGH_IdeaOpenObject
    {
        public GH_IdeaCrossSection()
        {
        }
        public GH_IdeaCrossSection(RhinoCrossSection css) : base(css)
        {
        }
        public GH_IdeaCrossSection(GH_IdeaCrossSection ghProject) : base(ghProject.Value) { }

        public override string ToString()
        {
            return (Value).ToString();
        }

        public override IGH_Goo Duplicate()
        {
            // Builds a new wrapper around the same Value through the copy constructor, with no
            // copy helper applied.
            return new GH_IdeaCrossSection(this);
        }

        /// <summary>
        /// Reports valid regardless of Value. Id, Name, UId and ToString dereference Value and so
        /// need it set.
        /// </summary>
        public override bool IsValid => true;

        public override string TypeDescription => "IDEACrossSection";

        public override string TypeName => "IdeaStatiCaCrossSection";

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }

        public string GetXmlString(bool Json = false)
        {
            // XML is returned unless Json is true, in which case Value.DeserializeJson is used.
            if (Json)
                return Value.DeserializeJson();
            else
                return Value.DeserializeXML();
        }

        public int Id => Value.Id;

        public string Name => Value.Name;

        public string UId => Value.Guid.ToString();
    }
}
