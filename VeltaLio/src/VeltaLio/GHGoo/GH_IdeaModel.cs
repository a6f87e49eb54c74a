/*
 * Wraps a RhinoModel as Grasshopper data and, through IGH_XmlOutputObject, lets callers ask for
 * the whole model as text. GetXmlString chooses between the model's JSON and XML calls. The other
 * members follow the same pattern as the other wrappers in this namespace.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using PrideZa.IOM.Serialization;
using PrideZa.IOM2Rhino;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo.Interfaces;
using Rhino.Geometry;
using System.Xml.Serialization;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaModel : GH_Goo<RhinoModel>, IGH_XmlOutputObject
    {
        public GH_IdeaModel()
        {
        }
        public GH_IdeaModel(RhinoModel model) : base(model) { }
        public GH_IdeaModel(GH_IdeaModel ghModel) : base(ghModel.Value) { }

        public override string ToString()
        {
            return Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaModel(this);
        }

        public override bool IsValid => true;

        public override string TypeDescription => "IDEAModel";

        public override string TypeName => "IdeaStatiCaModel";

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }

        /// <summary>
        /// With no argument, Json is false and the XML branch runs; passing true switches to the
        /// JSON branch.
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
