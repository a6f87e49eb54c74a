/*
 * Wraps a RhinoStiffeningMember as non-geometric Grasshopper data and exposes it through the
 * cutting object, connected part, added member and open object interfaces. GetXmlString returns
 * either the wrapped member's DeserializeJson or its DeserializeXML text. Id, Name and UId read
 * through to the member.
 */
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using PrideZa.IOM2Rhino.Interfaces;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo.Interfaces;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaStiffeningMember : GH_Goo<RhinoStiffeningMember>, IGH_XmlOutputObject, IGH_CuttingObject, IGH_ConnectedPart, IGH_AddedMember, IGH_IdeaOpenObject
    {
        public GH_IdeaStiffeningMember()
        {
        }

        public GH_IdeaStiffeningMember(RhinoStiffeningMember AddedMember) : base(AddedMember)
        {
        }

        public GH_IdeaStiffeningMember(GH_IdeaStiffeningMember ghAddedMember) : base(ghAddedMember.Value)
        {
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaStiffeningMember(this);
        }

        public override bool IsValid => true;
        public override string TypeDescription => "IDEAAddedMember";

        public override string TypeName => "IDEAStatiCaAddedMember";

        public override bool Read(GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IWriter writer)
        {
            return true;
        }

        public string GetXmlString(bool Json = false)
        {
            if (Json) return Value.DeserializeJson();
            return Value.DeserializeXML();
        }

        /// <summary>
        /// Returns the wrapped member typed as IAddedMember, which the declared type of Value
        /// implements.
        /// </summary>
        public IAddedMember GetValue()
        {
            return Value;
        }

        public int Id => Value.Id;
        public string Name => Value.Name;

        public string UId => Value.Guid.ToString();
    }
}
