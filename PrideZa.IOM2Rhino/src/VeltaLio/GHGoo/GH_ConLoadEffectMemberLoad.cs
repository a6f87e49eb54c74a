using Grasshopper.Kernel.Types;
using PrideZa.Api.Connection.Model;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo
{
    /// <summary>
    /// Represents a goo wrapper for <see cref="ConLoadEffectMemberLoad"/> type.
    /// Each load effect has list of geometrical Member load data.
    /// </summary>
    public class GH_ConLoadEffectMemberLoad : GH_Goo<ConLoadEffectMemberLoad>
    {
        #region Properties

        /// <summary>
        /// Gets or sets the member ID of members containing sectionLoad.
        /// </summary>
        [GHProperty(true)]
        public int MemberId
        {
            get { return Value?.MemberId ?? 0; }
            set { Value.MemberId = value; }
        }

        /// <summary>
        /// Gets or sets the position of member.
        /// </summary>
        [GHProperty(true)]
        public ConLoadEffectPositionEnum Position
        {
            // Falls back to the enum's zero value when nothing is wrapped.
            get { return Value?.Position ?? 0; }
            set { Value.Position = value; }
        }
        /// <summary>
        /// Gets or sets the normal force applied to the member.
        /// </summary>
        [GHProperty(true)]
        public double N
        {
            // Returns 0 when either the load or its SectionLoad is missing, so a zero force and an
            // absent section load look alike.
            get { return Value?.SectionLoad?.N ?? 0; }
            set { Value.SectionLoad.N = value; }
        }

        /// <summary>
        /// Gets or sets the shear force in the y-direction applied to the member.
        /// </summary>
        [GHProperty(true)]
        public double Vy
        {
            get { return Value?.SectionLoad?.Vy ?? 0; }
            set { Value.SectionLoad.Vy = value; }
        }

        /// <summary>
        /// Gets or sets the shear force in the z-direction applied to the member.
        /// </summary>
        [GHProperty(true)]
        public double Vz
        {
            get { return Value?.SectionLoad?.Vz ?? 0; }
            set { Value.SectionLoad.Vz = value; }
        }

        /// <summary>
        /// Gets or sets the bending moment about the x-axis applied to the member.
        /// </summary>
        [GHProperty(true)]
        public double Mx
        {
            get { return Value?.SectionLoad?.Mx ?? 0; }
            set { Value.SectionLoad.Mx = value; }
        }

        /// <summary>
        /// Gets or sets the bending moment about the y-axis applied to the member.
        /// </summary>
        [GHProperty(true)]
        public double My
        {
            get { return Value?.SectionLoad?.My ?? 0; }
            set { Value.SectionLoad.My = value; }
        }

        /// <summary>
        /// Gets or sets the bending moment about the z-axis applied to the member.
        /// </summary>
        [GHProperty(true)]
        public double Mz
        {
            get { return Value?.SectionLoad?.Mz ?? 0; }
            set { Value.SectionLoad.Mz = value; }
        }
        #endregion Properties

        #region Constructors
        public GH_ConLoadEffectMemberLoad() 
        {
            // Always creates a SectionLoad so the setters below can write without a null check.
            Value = new ConLoadEffectMemberLoad() { SectionLoad = new ConLoadEffectSectionLoad() };
        }

        public GH_ConLoadEffectMemberLoad(ConLoadEffectMemberLoad memberLoad) : base(memberLoad)
        {
            // Creates a SectionLoad only when the passed load has none, so existing forces are kept.
            if (Value.SectionLoad == null)
                Value.SectionLoad = new ConLoadEffectSectionLoad();
        }

        /// <summary>
        /// Wraps the same instance; no copy is made.
        /// </summary>
        public GH_ConLoadEffectMemberLoad(GH_ConLoadEffectMemberLoad ghMemberLoad) : base(ghMemberLoad.Value)
        {
        }

        #endregion Constructors

        #region Methods

        public override string ToString()
        {
            return string.Format("Member: {0} / {1} N: {2}, Vy: {3}, Vz: {4}, Mx: {5}, My: {6}, Mz: {7}", MemberId, Position, N, Vy, Vz, Mx, My, Mz);
        }

        public override IGH_Goo Duplicate()
        {
            // Goes through the ConLoadEffectMemberLoad constructor, which keeps the copied
            // SectionLoad.
            return new GH_ConLoadEffectMemberLoad(Tools.DeepCopyHelper.DeepCopyJson(Value));
        }
        #endregion Methods

        public override bool IsValid => Value != null;

        public override string TypeDescription => "Load Effect Member Load";

        public override string TypeName => "Load Effect Member Load";

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
    }
}
