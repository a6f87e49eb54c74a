/*
 * Wraps a connection member for Grasshopper, exposing its fields as properties that read through
 * to the held value and write back into it. Id, Name and Active are reached by casting the value
 * to ConItem, so they read as 0, null or false when the value is missing or is not a ConItem. The
 * other getters guard only against a missing value.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PrideZa.Api.Connection.Model;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo.ConnectionModels
{
    public class GH_ConMember : GH_Goo<ConMember>
    {
        #region Properties
        [GHProperty(false)]
        public int Id => (Value as ConItem)?.Id ?? 0;
        [GHProperty]
        public string Name
        {
            get => (Value as ConItem)?.Name;
            // This setter, like the Active setter, needs Value to be a ConItem instance; with a
            // null or other value the cast gives null and the assignment throws.
            set => (Value as ConItem).Name = value;
        }
        [GHProperty]
        public bool Active
        {
            get => (Value as ConItem)?.Active ?? false;
            set => (Value as ConItem).Active = value;
        }
        [GHProperty]
        public bool IsContinuous
        {
            get => Value?.IsContinuous ?? false;
            set { Value.IsContinuous = value; }
        }
        [GHProperty]
        public int? CrossSectionId
        {
            get => Value?.CrossSectionId;
            set { Value.CrossSectionId = value; }
        }
        [GHProperty]
        public bool? MirrorY
        {
            get => Value?.MirrorY;
            set { Value.MirrorY = value; }
        }
        [GHProperty]
        public bool? MirrorZ
        {
            get => Value?.MirrorZ;
            set { Value.MirrorZ = value; }
        }
        [GHProperty(false)]
        public bool IsBearing => Value?.IsBearing ?? false;
        #endregion
        #region Constructors
        public GH_ConMember() : base() { }
        public GH_ConMember(ConMember member) : base(member) { }
        /// <summary>
        /// Shares the same ConMember instance as the source wrapper, so edits through either
        /// wrapper change both. Duplicate instead wraps whatever DeepCopyHelper.DeepCopyJson
        /// returns for the value.
        /// </summary>
        public GH_ConMember(GH_ConMember ghMember) : base(ghMember.Value) { }
        #endregion

        public override bool IsValid => Value != null;
        public override string TypeName => "Connection Member";
        public override string TypeDescription => "Represents a Connection Member";

        public override IGH_Goo Duplicate() => new GH_ConMember(DeepCopyHelper.DeepCopyJson(Value));

        public override string ToString() => Value.ToString();
        public override bool Read(GH_IO.Serialization.GH_IReader reader) => false;
        public override bool Write(GH_IO.Serialization.GH_IWriter writer) => false;
    }
}
