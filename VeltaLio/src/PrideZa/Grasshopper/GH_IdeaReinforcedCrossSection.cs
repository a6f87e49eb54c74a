/*
 * Wraps a RhinoReinforcedCrossSection as Grasshopper data so reinforced sections can travel
 * between components and be exported as XML or JSON. Id, Name and UId read the wrapped value on
 * each call. No geometry or preview is provided.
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
    public class GH_IdeaReinforcedCrossSection : GH_Goo<RhinoReinforcedCrossSection>, IGH_XmlOutputObject, IGH_IdeaOpenObject
    {
        #region constructors
        public GH_IdeaReinforcedCrossSection() { }
        public GH_IdeaReinforcedCrossSection(RhinoReinforcedCrossSection css) : base(css) { }
        public GH_IdeaReinforcedCrossSection(GH_IdeaReinforcedCrossSection ghProject) : base(ghProject.Value) { }
        #endregion
        #region properties

        public override string ToString() => Value.ToString();

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaReinforcedCrossSection(this);
        }

        /// <summary>
        /// Always reports valid; the reinforcement data is not inspected.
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
            get { return "IdeaReinforcedCrossSection"; }
        }

        /// <summary>
        /// TypeDescription and TypeName here differ: the description names the reinforced variant,
        /// and the type name is returned exactly as written.
        /// </summary>
        public override string TypeName
        {
            get { return "IdeaStatiCaCrossSection"; }
        }


        #endregion properties


        #region Reading and Writing
        /// <summary>
        /// Read returns false and restores nothing; Write writes no fields and returns true.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader) { return false; }
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
        #endregion Reading and Writing

        /// <summary>
        /// Chooses the wrapped section's DeserializeJson output when Json is true, else its
        /// DeserializeXML output.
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
        /// Guid of the wrapped section rendered as a hyphenated string.
        /// </summary>
        public string UId => Value.Guid.ToString();
    }
}
