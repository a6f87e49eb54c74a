/*
 * Wraps a cut-by-plane as Grasshopper goo that counts as a cut and offers XML or JSON text from
 * the value's serializers. Unlike the other cut wrapper, it does not implement IGH_IdeaOpenObject.
 * It therefore carries no Id, Name or UId, and components that need them cannot read them from it.
 */
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino;
using Rhino.Geometry;

namespace PrideZa.Grasshopper
{
    public class GH_IdeaCutByPlane : GH_Goo<RhinoCutByPlane>, IGH_XmlOutputObject, IGH_Cut
    {
        #region constructors
        public GH_IdeaCutByPlane() { }

        public GH_IdeaCutByPlane(RhinoCutByPlane cut) : base(cut) { }

        public GH_IdeaCutByPlane(GH_IdeaCutByPlane ghCut) : base(ghCut.Value) { }
        #endregion
        #region goo methodes
        public override string ToString()
        {
            return Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaCutByPlane(this);
        }

        public override bool IsValid
        {
            get
            {
                return true;
            }
        }

        public override string TypeDescription
        {
            get
            {
                return "IDEACutPlane";
            }
        }

        public override string TypeName
        {
            get
            {
                return "PrideZaCutByPlane";
            }
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }

        #endregion
        #region IGH_XmlOutputObject

        /// <summary>
        /// Defaults to XML, and true switches to the value's JSON output.
        /// </summary>
        public string GetXmlString(bool Json = false)
        {
            if (Json)
            {
                return Value.DeserializeJson();
            }
            else
            {
                return Value.DeserializeXML();
            }
        }
        #endregion
    }
}
