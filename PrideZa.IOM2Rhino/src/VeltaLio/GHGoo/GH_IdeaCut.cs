/*
 * Wraps a RhinoCut so it can travel through Grasshopper parameters and expose its identity and
 * serialised text. Duplicate goes through the copy constructor, which hands the source's Value to
 * the GH_Goo base. GetXmlString picks between two serialisers on Value, and Id, Name and UId are
 * read straight from Value for the interfaces listed on the class.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using VeltaLio.GHGoo.Interfaces;
using PrideZa.IOM2Rhino.RhinoObjects;
using Rhino.Geometry;
using System;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaCut : GH_Goo<RhinoCut>, IGH_XmlOutputObject, IGH_Cut, IGH_IdeaOpenObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaCut"/> class
        /// </summary>
        public GH_IdeaCut()
            : base() { }


        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaCut"/> class
        /// </summary>
        public GH_IdeaCut(RhinoCut cut)
            : base(cut) { }


        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaCut"/> class
        /// </summary>
        public GH_IdeaCut(GH_IdeaCut ghCut)
            : base(ghCut.Value) { }


        public override string ToString()
        {
            return Value.ToString();
        }

        /// <summary>
        /// The copy constructor passes this wrapper's Value to the base, so the duplicate holds
        /// what Value refers to; no copy of the RhinoCut is made here.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaCut(this);
        }

        public override bool IsValid
        {
            get { return true; }
        }

        public override string TypeDescription
        {
            get { return "IDEACut"; }
        }

        public override string TypeName
        {
            get { return "IDEAStatiCaCut"; }
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }

        /// <summary>
        /// With Json true the text comes from Value.DeserializeJson(); with the default false it
        /// comes from Value.DeserializeXML().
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

        // Interface
        public int Id { get { return Value.Id; } }
        public string Name { get { return Value.Name; } }
        /// <summary>
        /// Built anew on each read as the string form of Value.Guid, so nothing is stored in the
        /// wrapper.
        /// </summary>
        public string UId { get { return Value.Guid.ToString(); } }
    }
}
