/*
 * Wraps a RhinoCutByPlane as Grasshopper data and marks it as a cut that can produce text output.
 * Unlike GH_IdeaCut, it has no Id, Name or UId properties and does not implement
 * IGH_IdeaOpenObject. Apart from ToString, GetXmlString is the only member that reads into the
 * wrapped object.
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
    public class GH_IdeaCutByPlane : GH_Goo<RhinoCutByPlane>, IGH_XmlOutputObject, IGH_Cut
    {
        public GH_IdeaCutByPlane()
        {
        }
        public GH_IdeaCutByPlane(RhinoCutByPlane cut) : base(cut) { }
        public GH_IdeaCutByPlane(GH_IdeaCutByPlane ghCut) : base(ghCut.Value) { }

        public override string ToString()
        {
            return (Value).ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaCutByPlane(this);
        }

        public override bool IsValid => true;

        /// <summary>
        /// TypeDescription and TypeName are the labels Grasshopper shows for this data in tooltips
        /// and messages, so changing them changes what users see.
        /// </summary>
        public override string TypeDescription => "IDEACutPlane";

        public override string TypeName => "IDEAStatiCaCutByPlane";

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }

        /// <summary>
        /// Returns XML unless Json is true. Both branches call straight into the wrapped
        /// RhinoCutByPlane, and nothing is cached between calls.
        /// </summary>
        public string GetXmlString(bool Json = false)
        {
            if (Json)
                return Value.DeserializeJson();
            else
                return Value.DeserializeXML();
        }
    }
}
