/*
 * Wraps stiffening members and negative-volume members as Grasshopper goo so they can pass between
 * components. Each wrapper gets its text output from the wrapped value's own serialize methods:
 * XML by default, or JSON when asked. Each also forwards Id, Name and Guid from the value. The
 * negative-volume wrapper answers both as a negative volume and as an added member, so components
 * that take either interface accept it.
 */
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel.Connection;
using PrideZa.IOM2Rhino;

namespace PrideZa.Grasshopper
{
    public class GH_IdeaStiffeningMember : GH_Goo<RhinoStiffeningMember>, IGH_XmlOutputObject, IGH_CuttingObject, IGH_ConnectedPart, IGH_AddedMember, IGH_IdeaOpenObject
    {
        #region constructors
        public GH_IdeaStiffeningMember() { }

        public GH_IdeaStiffeningMember(RhinoStiffeningMember AddedMember) : base(AddedMember) { }

        /// <summary>
        /// Duplicate uses this copy constructor. It passes on the other wrapper's Value and does
        /// not ask the value to duplicate itself, unlike the parameter-set wrapper.
        /// </summary>
        public GH_IdeaStiffeningMember(GH_IdeaStiffeningMember ghAddedMember) : base(ghAddedMember.Value) { }
        #endregion
        #region goo methodes
        public override string ToString()
        {
            return Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaStiffeningMember(this);
        }

        /// <summary>
        /// Every instance reports itself valid, and the wrapped member's content is never
        /// inspected.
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
            get
            {
                return "IDEAAddedMember";
            }
        }

        /// <summary>
        /// Grasshopper shows TypeName and TypeDescription to users, for example in parameter
        /// tooltips and data-conversion messages.
        /// </summary>
        public override string TypeName
        {
            get
            {
                return "PrideZaAddedMember";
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

        /// <summary>
        /// The default false gives XML. A caller holding an IGH_XmlOutputObject reference gets the
        /// interface's default, which is also false.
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

        /// <summary>
        /// Satisfies IGH_AddedMember implicitly by handing out the wrapped member typed as
        /// IAddedMember.
        /// </summary>
        public IAddedMember GetValue()
        {
            return Value;
        }

        /// <summary>
        /// These three satisfy IGH_IdeaOpenObject, and UId turns the value's Guid into its
        /// hyphenated text form each time it is read.
        /// </summary>
        public int Id { get { return Value.Id; } }
        public string Name { get { return Value.Name; } }
        public string UId { get { return Value.Guid.ToString(); } }
        #endregion
    }

    // NEGATIVE VOLUME MEMBER
    public class GH_IdeaNegativeVolumeMember : GH_Goo<RhinoNegativeVolumeMember>, IGH_XmlOutputObject, IGH_CuttingObject, IGH_NegativeVolume, IGH_AddedMember, IGH_IdeaOpenObject
    {
        #region constructors
        public GH_IdeaNegativeVolumeMember() { }

        public GH_IdeaNegativeVolumeMember(RhinoNegativeVolumeMember NegativeVolumeMember) : base(NegativeVolumeMember) { }

        public GH_IdeaNegativeVolumeMember(GH_IdeaNegativeVolumeMember ghNegativeVolumeMember) : base(ghNegativeVolumeMember.Value) { }
        #endregion
        #region goo methodes
        public override string ToString()
        {
            return Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaNegativeVolumeMember(this);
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
                return "IDEANegativeVolumeMember";
            }
        }

        public override string TypeName
        {
            get
            {
                return "PrideZaNegativeVolumeMember";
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
        /// This public GetValue satisfies IGH_NegativeVolume, and the explicit one below satisfies
        /// IGH_AddedMember. Both are needed because one class cannot expose two public GetValue
        /// methods that differ only in return type. Both return the same Value, so
        /// RhinoNegativeVolumeMember must convert to both INegativeVolume and IAddedMember.
        /// </summary>
        public INegativeVolume GetValue()
        {
            return this.Value;
        }

        /// <summary>
        /// Reached only through an IGH_AddedMember reference.
        /// </summary>
        IAddedMember IGH_AddedMember.GetValue()
        {
            return this.Value;
        }

        public int Id { get { return Value.Id; } }
        public string Name { get { return Value.Name; } }
        public string UId { get { return Value.Guid.ToString(); } }
        #endregion
    }
}
