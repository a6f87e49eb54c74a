/*
 * Wraps a RhinoNegativeVolumeMember as Grasshopper goo and exposes it through several project
 * interfaces, so one object can be passed on as a cutting object, a negative volume, an added
 * member, or an open-model object with Id, Name and UId. Each accessor reads straight through to
 * the held Value. Text output comes from the value's own DeserializeXML or DeserializeJson.
 */
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using PrideZa.IOM2Rhino;
using PrideZa.IOM2Rhino.Interfaces;
using PrideZa.IOM2Rhino.OpenModelRS;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo.Interfaces;
using System;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaNegativeVolumeMember : GH_Goo<RhinoNegativeVolumeMember>, IGH_XmlOutputObject, IGH_CuttingObject, IGH_NegativeVolume, IGH_AddedMember, IGH_IdeaOpenObject
    {
        public GH_IdeaNegativeVolumeMember() : base() { }

        public GH_IdeaNegativeVolumeMember(RhinoNegativeVolumeMember NegativeVolumeMember) : base(NegativeVolumeMember) { }

        /// <summary>
        /// Used by Duplicate; the new wrapper is built around the source's Value.
        /// </summary>
        public GH_IdeaNegativeVolumeMember(GH_IdeaNegativeVolumeMember ghNegativeVolumeMember) : base(ghNegativeVolumeMember.Value) { }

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
        /// Json picks the format: true returns the value's DeserializeJson text, and false or
        /// omitted returns its DeserializeXML text.
        /// </summary>
        public string GetXmlString(bool Json = false)
        {
            if (Json)
                return Value.DeserializeJson();
            return Value.DeserializeXML();
        }

        /// <summary>
        /// Implemented explicitly because the public GetValue below returns INegativeVolume and
        /// differs only in return type. This one is reachable only through an IGH_AddedMember
        /// reference.
        /// </summary>
        IAddedMember IGH_AddedMember.GetValue()
        {
            return Value;
        }

        #region IGH_OpenModelObject interface
        public int Id { get => Value.Id; }

        public string Name { get => Value.Name; }

        /// <summary>
        /// The Guid in its default string form: 32 hex digits grouped 8-4-4-4-12 with hyphens.
        /// </summary>
        public string UId { get => Value.Guid.ToString(); }

        public INegativeVolume GetValue()
        {
            return Value;
        }
        #endregion
    }
}
