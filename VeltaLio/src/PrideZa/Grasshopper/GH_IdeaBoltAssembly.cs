/*
 * Wraps a RhinoBoltAssembly as Grasshopper data so a bolt assembly can pass between components and
 * be exported as XML or JSON. It has no geometry or preview, and no Id, Name or UId accessors.
 * Only the text export reaches into the wrapped value.
 */
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino.Libraries;
using PrideZa.IOM2Rhino.RhinoWeld;
using Rhino.Geometry;

namespace PrideZa.Grasshopper
{
    public class GH_IdeaBoltAssembly : GH_Goo<PrideZa.IOM2Rhino.Libraries.RhinoBoltAssembly>, IGH_XmlOutputObject
    {
        #region constructors
        public GH_IdeaBoltAssembly() { }
        public GH_IdeaBoltAssembly(PrideZa.IOM2Rhino.Libraries.RhinoBoltAssembly boltAssembly) : base(boltAssembly) { }
        public GH_IdeaBoltAssembly(GH_IdeaBoltAssembly ghBoltAssembly) : base(ghBoltAssembly.Value) { }
        #endregion
        #region properties
        public override string ToString() => Value.ToString();
        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaBoltAssembly(this);
        }
        /// <summary>
        /// Every instance counts as valid; the assembly's contents are not checked.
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
            get { return "IDEABoltAssembly"; }
        }

        /// <summary>
        /// Returns the same string as TypeDescription.
        /// </summary>
        public override string TypeName
        {
            get { return "IDEABoltAssembly"; }
        }


        #endregion properties

        #region Reading and Writing
        /// <summary>
        /// Nothing is restored on Read, which returns false; Write writes nothing and returns true.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader) { return false; }
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
        #endregion Reading and Writing

        /// <summary>
        /// Passing true returns the assembly's DeserializeJson output; the default false returns
        /// its DeserializeXML output.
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
