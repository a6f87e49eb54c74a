/*
 * Wraps a RhinoMaterial for Grasshopper as plain data, giving access to its Id, Name, UId and
 * serialized text through the IGH_XmlOutputObject and IGH_IdeaOpenObject members.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Material;
using PrideZa.IOM.Serialization;
using PrideZa.IOM2Rhino;
using VeltaLio.GHGoo.Interfaces;
using Rhino.Geometry;
using System;
using System.Xml.Serialization;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaMaterial : GH_Goo<RhinoMaterial>, IGH_XmlOutputObject, IGH_IdeaOpenObject
    {
        public GH_IdeaMaterial()
        {
        }
        public GH_IdeaMaterial(RhinoMaterial project) : base(project) { }
        public GH_IdeaMaterial(GH_IdeaMaterial ghProject) : base(ghProject.Value) { }

        public override string ToString()
        {
            return (Value).ToString();
        }

        public override IGH_Goo Duplicate()
        {
            // The new wrapper receives the same Value reference via the copy constructor; nothing
            // is cloned here.
            return new GH_IdeaMaterial(this);
        }

        /// <summary>
        /// Validity ignores Value, yet ToString and the three properties read it without a null
        /// check.
        /// </summary>
        public override bool IsValid => true;

        public override string TypeDescription => "IDEAMaterial";

        public override string TypeName => "IdeaStatiCaMaterial";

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
            // Defaults to Value.DeserializeXML; setting Json to true switches to
            // Value.DeserializeJson.
            if (Json)
                return Value.DeserializeJson();
            else
                return Value.DeserializeXML();
        }

        public int Id => Value.Id;

        public string Name => Value.Name;

        /// <summary>
        /// Guid.ToString() with no format gives the hyphenated 36-character form.
        /// </summary>
        public string UId => Value.Guid.ToString();
    }
}
