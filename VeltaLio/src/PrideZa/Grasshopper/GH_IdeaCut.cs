/*
 * Wraps a cut as Grasshopper goo that counts as a cut and as an open-model object with Id, Name
 * and UId. Its text output comes from the cut's own XML or JSON serializer, chosen by the Json
 * flag, which defaults to XML.
 */
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel.Connection;
using PrideZa.IOM2Rhino;
using Rhino.Geometry;
using System;

namespace PrideZa.Grasshopper
{
    public class GH_IdeaCut : GH_Goo<RhinoCut>, IGH_XmlOutputObject, IGH_Cut, IGH_IdeaOpenObject
    {
        #region constructors
        public GH_IdeaCut() { }

        public GH_IdeaCut(RhinoCut cut) : base(cut) { }

        /// <summary>
        /// The copy constructor takes the other wrapper's Value, and Duplicate builds its new
        /// wrapper through it.
        /// </summary>
        public GH_IdeaCut(GH_IdeaCut ghCut) : base(ghCut.Value) { }
        #endregion
        #region goo methodes
        public override string ToString()
        {
            return Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaCut(this);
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
                return "IDEACut";
            }
        }

        public override string TypeName
        {
            get
            {
                return "PrideZaCut";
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
        /// With the interface default of false, callers get XML.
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
        /// <summary>
        /// Id, Name and UId come from the wrapped cut, so two wrappers around one cut report the
        /// same identity.
        /// </summary>
        public int Id { get { return Value.Id; } }
        public string Name { get { return Value.Name; } }
        public string UId { get { return Value.Guid.ToString(); } }


        #endregion
    }
}
