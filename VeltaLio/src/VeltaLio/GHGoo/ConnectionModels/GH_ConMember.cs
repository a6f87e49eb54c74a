/*
 * Wraps a ConMember as a Grasshopper goo value whose properties carry GHProperty flags. Getters
 * read through Value with null-conditional fallbacks, so an empty wrapper reports 0, false or null
 * instead of throwing. Setters write straight into the wrapped member. Duplicate passes Value
 * through DeepCopyHelper.DeepCopyJson before wrapping, whereas the copy constructor hands
 * ghMember.Value to the base unchanged.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PrideZa.Api.Connection.Model;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo.ConnectionModels
{
    public class GH_ConMember : GH_Goo<ConMember>
    {
        /// <summary>
        /// The flag matches the isEditable argument used on GH_ConConnection. Id and IsBearing pass
        /// false and have no setter, while every property here passing true has one.
        /// </summary>
        [GHProperty(false)]
        public int Id
        {
            get { return Value?.Id ?? 0; }
        }

        [GHProperty(true)]
        public string Name
        {
            get { return Value?.Name; }
            set { Value.Name = value; }
        }

        [GHProperty(true)]
        public bool Active
        {
            get { return Value?.Active ?? false; }
            set { Value.Active = value; }
        }

        [GHProperty(true)]
        public bool IsContinuous
        {
            get { return Value?.IsContinuous ?? false; }
            set { Value.IsContinuous = value; }
        }

        [GHProperty(true)]
        public int? CrossSectionId
        {
            // A null CrossSectionId on the model comes through as null instead of collapsing to 0
            // the way Id does, and the setter can store null as well.
            get { return Value?.CrossSectionId; }
            set { Value.CrossSectionId = value; }
        }

        [GHProperty(true)]
        public bool? MirrorY
        {
            get { return Value?.MirrorY; }
            set { Value.MirrorY = value; }
        }

        [GHProperty(true)]
        public bool? MirrorZ
        {
            get { return Value?.MirrorZ; }
            set { Value.MirrorZ = value; }
        }

        [GHProperty(false)]
        public bool IsBearing
        {
            get { return Value?.IsBearing ?? false; }
        }

        public GH_ConMember() : base() { }

        public GH_ConMember(ConMember member) : base(member) { }

        public GH_ConMember(GH_ConMember ghMember) : base(ghMember.Value) { }

        public override bool IsValid
        {
            get
            {
                // Checks only that a member is wrapped; none of its fields are inspected.
                return Value != null;
            }
        }

        public override string TypeName
        {
            get
            {
                return "Connection Member";
            }
        }

        public override string TypeDescription
        {
            get { return "Represents a Connection Member"; }
        }

        public override IGH_Goo Duplicate() => new GH_ConMember(DeepCopyHelper.DeepCopyJson<ConMember>(Value));

        public override string ToString()
        {
            return Value.ToString();
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return false;
        }
    }
}
