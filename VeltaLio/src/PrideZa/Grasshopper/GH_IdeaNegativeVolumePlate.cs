/*
 * Wraps a negative-volume plate as Grasshopper goo and exposes it as a cutting object and as a
 * negative volume. Unlike the negative-volume member wrapper, it is not an added member. Its text
 * output, XML by default or JSON when asked, comes from the plate's own serialize methods, and Id,
 * Name and UId are read straight from the plate.
 */
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel.Connection;
using PrideZa.IOM2Rhino;
using System;
namespace PrideZa.Grasshopper
{
    public class GH_IdeaNegativeVolumePlate : GH_Goo<RhinoNegativeVolumePlate>, IGH_XmlOutputObject, IGH_CuttingObject, IGH_NegativeVolume, IGH_IdeaOpenObject
    {
        #region constructors
        public GH_IdeaNegativeVolumePlate() { }

        public GH_IdeaNegativeVolumePlate(RhinoNegativeVolumePlate NegativeVolumePlate) : base(NegativeVolumePlate) { }

        public GH_IdeaNegativeVolumePlate(GH_IdeaNegativeVolumePlate ghNegativeVolumePlate) : base(ghNegativeVolumePlate.Value) { }


        #endregion
        #region goo methodes
        public override string ToString()
        {
            return Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaNegativeVolumePlate(this);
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
                return "IDEANegativeVolumePlate";
            }
        }

        public override string TypeName
        {
            get
            {
                return "PrideZaNegativeVolumePlate";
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
        /// Returns the plate typed as INegativeVolume, which is all IGH_NegativeVolume asks for.
        /// There is no IAddedMember version here, so this plate is not treated as an added member.
        /// </summary>
        public INegativeVolume GetValue() => Value;


        public int Id { get { return Value.Id; } }
        public string Name { get { return Value.Name; } }
        /// <summary>
        /// UId is rebuilt from the plate's Guid each time it is read.
        /// </summary>
        public string UId { get { return Value.Guid.ToString(); } }
        #endregion
    }

}
