/*
 * Wraps a RhinoCrossSection as Grasshopper data so a section can pass between components, be
 * exported as XML or JSON, and expose its Id, Name and UId. All three accessors and the export
 * read the wrapped value on each call, and nothing is cached in this class.
 */
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino;
using PrideZa.IOM2Rhino.Interop;
using PrideZa.ProfileDBModule;
using Rhino.Geometry;
using System;
using OM = SyneLin.OpenModel;
using SAF2IOM;
using PrideZa;

namespace PrideZa.Grasshopper
{
    public class GH_IdeaCrossSection : GH_Goo<RhinoCrossSection>, IGH_XmlOutputObject, IGH_IdeaOpenObject
    {
        #region constructors
        public GH_IdeaCrossSection() { }
        public GH_IdeaCrossSection(RhinoCrossSection css) : base(css) { }
        public GH_IdeaCrossSection(GH_IdeaCrossSection ghProject) : base(ghProject.Value) { }
        #endregion
        #region properties

        public override string ToString() => Value.ToString();

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaCrossSection(this);
        }

        /// <summary>
        /// Always valid; the section's data is not inspected.
        /// </summary>
        public override bool IsValid
        {
            get
            {
                return true;
            }
        }

        public override string TypeDescription
        {
            get { return "IDEACrossSection"; }
        }

        public override string TypeName
        {
            get { return "IdeaStatiCaCrossSection"; }
        }


        #endregion properties


        #region Reading and Writing
        /// <summary>
        /// Read restores nothing and returns false, while Write reports success without writing
        /// fields.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader) { return false; }
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }

        #endregion Reading and Writing

        /// <summary>
        /// Json = true selects the section's DeserializeJson output; otherwise its DeserializeXML
        /// output is returned.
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
        /// Hyphenated string form of the section's Guid.
        /// </summary>
        public string UId => Value.Guid.ToString();
    }
}
