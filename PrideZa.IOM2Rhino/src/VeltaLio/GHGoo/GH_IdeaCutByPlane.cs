/*
 * Wraps a RhinoCutByPlane for Grasshopper data flow and exposes its serialised text. It implements
 * IGH_XmlOutputObject and IGH_Cut, but unlike GH_IdeaCut it lists no IGH_IdeaOpenObject and
 * defines no Id, Name or UId members. Duplicate reuses the copy constructor, and GetXmlString
 * chooses the serialiser on Value from its flag.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using VeltaLio.GHGoo.Interfaces;
using PrideZa.IOM2Rhino.RhinoObjects;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaCutByPlane : GH_Goo<RhinoCutByPlane>, IGH_XmlOutputObject, IGH_Cut
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaCutByPlane"/> class
        /// </summary>
        public GH_IdeaCutByPlane()
            : base() { }


        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaCutByPlane"/> class
        /// </summary>
        public GH_IdeaCutByPlane(RhinoCutByPlane cut)
            : base(cut) { }


        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaCutByPlane"/> class
        /// </summary>
        public GH_IdeaCutByPlane(GH_IdeaCutByPlane ghCut)
            : base(ghCut.Value) { }


        public override string ToString()
        {
            return Value.ToString();
        }

        /// <summary>
        /// A new wrapper is built around this one's Value; the RhinoCutByPlane itself is not copied
        /// here.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaCutByPlane(this);
        }

        public override bool IsValid
        {
            get { return true; }
        }

        public override string TypeDescription
        {
            get { return "IDEACutPlane"; }
        }

        public override string TypeName
        {
            get { return "IDEAStatiCaCutByPlane"; }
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
        /// Json set to true returns Value.DeserializeJson(); left at its default of false, it
        /// returns Value.DeserializeXML().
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
    }
}
