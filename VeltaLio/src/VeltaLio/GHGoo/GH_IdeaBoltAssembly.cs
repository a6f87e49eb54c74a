/*
 * Wraps a RhinoBoltAssembly as Grasshopper goo and also exposes it as text through
 * IGH_XmlOutputObject. GetXmlString chooses JSON or XML text from the wrapped assembly. Duplicate
 * reuses the same Value through the copy constructor. Read and Write store no assembly data with
 * the document.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel;
using VeltaLio.GHGoo.Interfaces;
using PrideZa.IOM2Rhino;
using PrideZa.IOM2Rhino.OpenModelRS;

namespace VeltaLio.GHGoo
{
    /// <summary>
    /// Grasshopper wrapper around <see cref="RhinoBoltAssembly"/>
    /// </summary>
    public class GH_IdeaBoltAssembly : GH_Goo<RhinoBoltAssembly>, IGH_XmlOutputObject
    {
        #region Constructors
        public GH_IdeaBoltAssembly()
        {
        }

        public GH_IdeaBoltAssembly(RhinoBoltAssembly boltAssembly) : base(boltAssembly)
        {
        }

        public GH_IdeaBoltAssembly(GH_IdeaBoltAssembly ghBoltAssembly) : base(ghBoltAssembly.Value)
        { }

        #endregion



        public override string ToString()
        {
            return this.Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaBoltAssembly(this);
        }

        public override bool IsValid => true;

        public override string TypeDescription => "IDEABoltAssembly";

        public override string TypeName => "IDEABoltAssembly";

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            // Returns false without reading anything, so Grasshopper cannot restore an assembly
            // from a saved file.
            return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // Writes nothing but returns true, so saving a document that holds this goo still
            // succeeds.
            return true;
        }

        public string GetXmlString(bool Json = false)
        {
            // When Json is true the text comes from DeserializeJson. Otherwise, including the
            // default call with no argument, it comes from DeserializeXML.
            if (Json)
                return Value.DeserializeJson();
            else
                return Value.DeserializeXML();
        }
    }
}
