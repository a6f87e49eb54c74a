using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using PrideZa.Api.Connection.Model;
using Newtonsoft.Json;
using System;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo
{
    /// <summary>
    /// Load effect member load to work with IdeaStatiCa Api c# code.
    /// </summary>
    public class GH_ConLoadEffectMemberLoad : GH_Goo<ConLoadEffectMemberLoad>
    {
        [GHProperty(true, "")]
        public int MemberId
        {
            get
            {
                return Value?.MemberId ?? 0;
            }
            set
            {
                Value.MemberId = value;
            }
        }
        [GHProperty(true, "")]
        public ConLoadEffectPositionEnum Position
        {
            get
            {
                return Value?.Position ?? default(ConLoadEffectPositionEnum);
            }
            set
            {
                Value.Position = value;
            }
        }

        [GHProperty(true, "")]
        public double N
        {
            get
            {
                return Value?.SectionLoad?.N ?? 0;
            }
            set
            {
                Value.SectionLoad.N = value;
            }
        }

        [GHProperty(true, "")]
        public double Vy
        {
            get
            {
                return Value?.SectionLoad?.Vy ?? 0;
            }
            set
            {
                Value.SectionLoad.Vy = value;
            }
        }

        [GHProperty(true, "")]
        public double Vz
        {
            get
            {
                return Value?.SectionLoad?.Vz ?? 0;
            }
            set
            {
                Value.SectionLoad.Vz = value;
            }
        }

        [GHProperty(true, "")]
        public double Mx
        {
            get
            {
                return Value?.SectionLoad?.Mx ?? 0;
            }
            set
            {
                Value.SectionLoad.Mx = value;
            }
        }

        [GHProperty(true, "")]
        public double My
        {
            get
            {
                return Value?.SectionLoad?.My ?? 0;
            }
            set
            {
                Value.SectionLoad.My = value;
            }
        }

        [GHProperty(true, "")]
        public double Mz
        {
            get
            {
                return Value?.SectionLoad?.Mz ?? 0;
            }
            set
            {
                Value.SectionLoad.Mz = value;
            }
        }

        /// <summary>
        /// Constructor with member load object
        /// </summary>
        /// <param name="memberLoad">Member load object</param>
        public GH_ConLoadEffectMemberLoad(ConLoadEffectMemberLoad memberLoad)
            : base(memberLoad)
        {
            if (Value.SectionLoad == null)
                Value.SectionLoad = new ConLoadEffectSectionLoad();
        }

        /// <summary>
        /// Empty constructor of object
        /// </summary>
        public GH_ConLoadEffectMemberLoad(): base()
        {
            Value = new ConLoadEffectMemberLoad()
            {
                SectionLoad = new ConLoadEffectSectionLoad()
            };
        }

        /// <summary>
        /// Clone object constructor
        /// </summary>
        /// <param name="ghMemberLoad">Object to clone</param>
        public GH_ConLoadEffectMemberLoad(GH_ConLoadEffectMemberLoad ghMemberLoad)
            : base(ghMemberLoad.Value) { }

        /// <summary>
        /// Member load to a string
        /// </summary>
        /// <returns>Member load string</returns>
        public override string ToString()
        {
            return $"Member: {MemberId} / {Position} N: {N}, Vy: {Vy}, Vz: {Vz}, Mx: {Mx}, My: {My}, Mz: {Mz}";
        }

        /// <summary>
        /// Duplicate object
        /// </summary>
        /// <returns>Member load duplicate</returns>
        public override IGH_Goo Duplicate()
        {
            return new GH_ConLoadEffectMemberLoad(DeepCopyHelper.DeepCopyJson(this.Value));
        }

        /// <summary>
        /// Check, if object is valid
        /// </summary>
        public override bool IsValid
        {
            get
            {
                return Value != null;
            }
        }

        /// <summary>
        /// Get member load type description
        /// </summary>
        public override string TypeDescription
        {
            get { return "Load Effect Member Load"; }
        }

        /// <summary>
        /// Get member load type name
        /// </summary>
        public override string TypeName
        {
            get { return "Load Effect Member Load"; }
        }
        #region IO

        /// <summary>
        /// Reading from a file is not supported
        /// </summary>
        /// <param name="reader">Reader</param>
        /// <returns>Result</returns>
        public override bool Read(GH_IReader reader)
        {
            return false;
        }

        /// <summary>
        /// Nothing is written to a file
        /// </summary>
        /// <param name="writer">Writer</param>
        /// <returns>Result</returns>
        public override bool Write(GH_IWriter writer)
        {
            return true;
        }
        #endregion
    }
}
