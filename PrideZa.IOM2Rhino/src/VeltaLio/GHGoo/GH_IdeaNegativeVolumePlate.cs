/*
 * Wraps a RhinoNegativeVolumePlate so it can act as a cutting object and a negative volume in
 * Grasshopper, with text output and Id, Name and UId. Unlike the member variant it does not
 * implement IGH_AddedMember, so its single GetValue returns Value as INegativeVolume. All members
 * act on Value; nothing else is stored.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using VeltaLio.GHGoo.Interfaces;
using PrideZa.IOM2Rhino.Interfaces;
using PrideZa.IOM2Rhino.RhinoObjects;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaNegativeVolumePlate : GH_Goo<RhinoNegativeVolumePlate>, IGH_XmlOutputObject, IGH_CuttingObject, IGH_NegativeVolume, IGH_IdeaOpenObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaNegativeVolumePlate"/> class
        /// </summary>
        public GH_IdeaNegativeVolumePlate()
            : base() { }


        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaNegativeVolumePlate"/> class
        /// </summary>
        public GH_IdeaNegativeVolumePlate(RhinoNegativeVolumePlate NegativeVolumePlate)
            : base(NegativeVolumePlate) { }


        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaNegativeVolumePlate"/> class
        /// </summary>
        public GH_IdeaNegativeVolumePlate(GH_IdeaNegativeVolumePlate ghNegativeVolumePlate)
            : base(ghNegativeVolumePlate.Value) { }


        public override string ToString()
        {
            return Value.ToString();
        }

        /// <summary>
        /// The new wrapper receives this one's Value through the copy constructor; the plate is not
        /// copied here.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaNegativeVolumePlate(this);
        }

        public override bool IsValid
        {
            get { return true; }
        }

        public override string TypeDescription
        {
            get { return "IDEANegativeVolumePlate"; }
        }

        public override string TypeName
        {
            get { return "IDEAStatiCaNegativeVolumePlate"; }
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
        /// The flag selects the serialiser on Value: true gives DeserializeJson(), the default
        /// false gives DeserializeXML().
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

        // Interface IGH_CuttingObject, IGH_NegativeVolume
        public INegativeVolume GetValue()
        {
            // Value is returned converted to INegativeVolume; no new negative volume is built.
            return Value;
        }
        public int Id { get { return Value.Id; } }
        public string Name { get { return Value.Name; } }
        public string UId { get { return Value.Guid.ToString(); } }
    }
}
