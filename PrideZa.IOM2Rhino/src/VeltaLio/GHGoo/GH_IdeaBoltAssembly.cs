/*
 * Wraps a RhinoBoltAssembly as Grasshopper goo and offers its text in two forms, chosen by a flag,
 * through DeserializeJson or DeserializeXML on the wrapped value. Validity is always true, and
 * archive reading and writing store nothing.
 */
using PrideZa.IOM2Rhino;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel;
using Rhino.Geometry;
using Rhino.Display;
using VeltaLio.GHGoo.Interfaces;
using PrideZa.IOM2Rhino.RhinoObjects;
using IdeaStatiCaPlugin;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaBoltAssembly : GH_Goo<RhinoBoltAssembly>, IGH_XmlOutputObject
    {
        public GH_IdeaBoltAssembly() : base() { }
        public GH_IdeaBoltAssembly(RhinoBoltAssembly boltAssembly) : base(boltAssembly) { }
        public GH_IdeaBoltAssembly(GH_IdeaBoltAssembly ghBoltAssembly) : base(ghBoltAssembly.Value) { }
        public override string ToString()
        {
            return Value.ToString();
        }
        public override IGH_Goo Duplicate()
        {
            // Shares Value with the source; no clone is made.
            return new GH_IdeaBoltAssembly(this);
        }
        public override bool IsValid => true;
        public override string TypeDescription => "IDEABoltAssembly";
        public override string TypeName => "IDEABoltAssembly";
        /// <summary>
        /// Read returns false without reading, and Write returns true without writing, so the
        /// assembly is not kept in a saved definition.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
        /// <summary>
        /// Json defaults to false, so a call without arguments takes the DeserializeXML branch;
        /// passing true takes DeserializeJson instead.
        /// </summary>
        public string GetXmlString(bool Json = false)
        {

            if (Json)
            {
                return Value.DeserializeJson();
            }
            return Value.DeserializeXML();
        }
    }
}
