/*
 * Wraps a RhinoNegativeVolumeMember so one Grasshopper item can serve as a cutting object, a
 * negative volume and an added member, besides giving text output and identity. Each role hands
 * back the same Value: the public GetValue types it as INegativeVolume and the explicit
 * IGH_AddedMember.GetValue as IAddedMember, so the wrapped type must implement both. Id, Name and
 * UId are read from Value on every call.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using VeltaLio.GHGoo.Interfaces;
using PrideZa.IOM2Rhino.Interfaces;
using PrideZa.IOM2Rhino.RhinoObjects;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaNegativeVolumeMember: GH_Goo<RhinoNegativeVolumeMember>, IGH_XmlOutputObject, IGH_CuttingObject, IGH_NegativeVolume, IGH_AddedMember, IGH_IdeaOpenObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaNegativeVolumeMember"/> class
        /// </summary>
        public GH_IdeaNegativeVolumeMember()
            : base() { }


        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaNegativeVolumeMember"/> class
        /// </summary>
        public GH_IdeaNegativeVolumeMember(RhinoNegativeVolumeMember NegativeVolumeMember)
            : base(NegativeVolumeMember) { }


        /// <summary>
        /// Initializes a new instance of the <see cref="GH_IdeaNegativeVolumeMember"/> class
        /// </summary>
        public GH_IdeaNegativeVolumeMember(GH_IdeaNegativeVolumeMember ghNegativeVolumeMember)
            : base(ghNegativeVolumeMember.Value) { }


        public override string ToString()
        {
            return Value.ToString();
        }

        /// <summary>
        /// The copy constructor passes this wrapper's Value on; the RhinoNegativeVolumeMember
        /// itself is not copied here.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaNegativeVolumeMember(this);
        }

        public override bool IsValid
        {
            get { return true; }
        }

        public override string TypeDescription
        {
            get { return "IDEANegativeVolumeMember"; }
        }

        public override string TypeName
        {
            get { return "IDEAStatiCaNegativeVolumeMember"; }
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
        /// Json true returns Value.DeserializeJson(); the default false returns
        /// Value.DeserializeXML().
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

        // Interface IGH_CuttingObject, IGH_NegativeVolume, IGH_AddedMember
        public INegativeVolume GetValue()
        {
            // Callers holding the class type itself reach this overload, which gives Value typed
            // as INegativeVolume.
            return Value;
        }
        /// <summary>
        /// Explicit implementation is required because this GetValue differs from the public one
        /// only in return type; it is reached only through an IGH_AddedMember reference.
        /// </summary>
        IAddedMember IGH_AddedMember.GetValue()
        {
            return Value;
        }
        public int Id { get { return Value.Id; } }
        public string Name { get { return Value.Name; } }
        public string UId { get { return Value.Guid.ToString(); } }
    }
}
