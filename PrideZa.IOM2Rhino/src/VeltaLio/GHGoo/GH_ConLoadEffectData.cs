using Grasshopper.Kernel.Types;
using PrideZa.Api.Connection.Model;
using System.Collections.Generic;
using System.Linq;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo
{
    /// <summary>
    /// Represents a goo wrapper for <see cref="ConLoadEffectData"/> type.
    /// </summary>
    public class GH_ConLoadEffectData : GH_Goo<ConLoadEffectData>
    {
        #region Fields
        /// <summary>
        /// Starts dirty so the first read applies the pending (initially empty) update lists.
        /// </summary>
        private bool _updateDirty = true;
        private List<int> _toUpdateMemberId = new List<int>();
        private List<ConLoadEffectPositionEnum> _toUpdatePositions = new List<ConLoadEffectPositionEnum>();
        private List<double?> _updateN = new List<double?>();
        private List<double?> _updateVy = new List<double?>();
        private List<double?> _updateVz = new List<double?>();
        private List<double?> _updateMx = new List<double?>();
        private List<double?> _updateMy = new List<double?>();
        private List<double?> _updateMz = new List<double?>();
        #endregion Fields
        #region Properties
        /// <summary>
        /// Updates the member load data.
        /// </summary>
        /// <remarks>
        /// Update is triggered when the first read all property is called - some of the properties can be dirty.
        /// </remarks>
        private void updateLoadEffectData()
        {
            // All pending lists are applied together, so a setter alone changes nothing until a
            // getter runs.
            Value.UpdateMemberLoads(_toUpdateMemberId, _toUpdatePositions, _updateN, _updateVy, _updateVz, _updateMx, _updateMy, _updateMz);
        }

        /// <summary>
        /// Gets or sets the member Ids of members containing sectionLoad.
        /// </summary>
        [GHProperty(true)]
        public List<int> MemberId {
            get
            {
                // The flag is never cleared, so every read reapplies the pending lists to Value.
                if (_updateDirty)
                {
                    updateLoadEffectData();
                }
                return Value.MemberLoadings.Select(x => x.MemberId).ToList();
            }
            set
            {
                // Only stored as pending; Value is changed on the next read of any of these list
                // properties.
                _toUpdateMemberId = value;
                _updateDirty = true;
            }
        }

        /// <summary>
        /// Gets or sets the list of section Load positions.
        /// </summary>
        [GHProperty(true)]
        public List<ConLoadEffectPositionEnum> Position 
        {
            get 
            {
                if (_updateDirty)
                {
                    updateLoadEffectData();
                }
                return Value.MemberLoadings.Select(x => x.Position).ToList();
            }
            set 
            {
                _toUpdatePositions = value;
                _updateDirty = true;
            }
        }

        /// <summary>
        /// Gets or sets the normal forces applied to each member.
        /// </summary>
        [GHProperty(true)]
        public List<double?> N 
        {
            get
            {
                if (_updateDirty)
                {
                    updateLoadEffectData();
                }
                // Section loads are read without null checks, so each loading must have a
                // SectionLoad.
                return Value.MemberLoadings.Select(x => (double?)x.SectionLoad.N).ToList();
            }
            set
            {
                _updateN = value;
                _updateDirty = true;
            }
        }

        /// <summary>
        /// Gets or sets the shear forces in the y-direction applied to each member.
        /// </summary>
        [GHProperty(true)]
        public List<double?> Vy 
        {
            get
            {
                if (_updateDirty)
                {
                    updateLoadEffectData();
                }
                return Value.MemberLoadings.Select(x => (double?)x.SectionLoad.Vy).ToList();
            }
            set
            {
                _updateVy = value;
                _updateDirty = true;
            }
        }

        /// <summary>
        /// Gets or sets the shear forces in the z-direction applied to each member.
        /// </summary>
        [GHProperty(true)]
        public List<double?> Vz 
        {
            get
            {
                if (_updateDirty)
                {
                    updateLoadEffectData();
                }
                return Value.MemberLoadings.Select(x => (double?)x.SectionLoad.Vz).ToList();
            }
            set
            {
                _updateVz = value;
                _updateDirty = true;
            }
        }

        /// <summary>
        /// Gets or sets the bending moments about the x-axis applied to each member.
        /// </summary>
        [GHProperty(true)]
        public List<double?> Mx 
        {
            get
            {
                if (_updateDirty)
                {
                    updateLoadEffectData();
                }
                return Value.MemberLoadings.Select(x => (double?)x.SectionLoad.Mx).ToList();
            }
            set
            {
                _updateMx = value;
                _updateDirty = true;
            }
        }

        /// <summary>
        /// Gets or sets the bending moments about the y-axis applied to each member.
        /// </summary>
        [GHProperty(true)]
        public List<double?> My 
        {
            get
            {
                if (_updateDirty)
                {
                    updateLoadEffectData();
                }
                return Value.MemberLoadings.Select(x => (double?)x.SectionLoad.My).ToList();
            }
            set
            {
                _updateMy = value;
                _updateDirty = true;
            }
        }

        /// <summary>
        /// Gets or sets the bending moments about the z-axis applied to each member.
        /// </summary>
        [GHProperty(true)]
        public List<double?> Mz 
        {
            get
            {
                if (_updateDirty)
                {
                    updateLoadEffectData();
                }
                return Value.MemberLoadings.Select(x => (double?)x.SectionLoad.Mz).ToList();
            }
            set
            {
                _updateMz = value;
                _updateDirty = true;
            }
        }

        #endregion Properties

        #region Constructors

        public GH_ConLoadEffectData(ConLoadEffectData LoadData) : base(LoadData)
        {
        }

        public GH_ConLoadEffectData(GH_ConLoadEffectData ghMemberLoad) : base(ghMemberLoad.Value)
        {
        }

        #endregion Constructors

        #region Methods

        public override string ToString()
        {
            string retStr = "";
            // One line per loading joined by CRLF, with no trailing line break.
            for(int i = 0; i < Value.MemberLoadings.Count; i++)
            {
                ConLoadEffectMemberLoad memberLoad = Value.MemberLoadings[i];
                retStr += string.Format("Member: {0} / {1} N: {2}, Vy: {3}, Vz: {4}, Mx: {5}, My: {6}, Mz: {7}", memberLoad.MemberId, memberLoad.Position, memberLoad.SectionLoad.N, memberLoad.SectionLoad.Vy, memberLoad.SectionLoad.Vz, memberLoad.SectionLoad.Mx, memberLoad.SectionLoad.My, memberLoad.SectionLoad.Mz);
                if(i < Value.MemberLoadings.Count - 1)
                {
                    retStr += "\r\n";
                }
            }
            return retStr;
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_ConLoadEffectData(Tools.DeepCopyHelper.DeepCopyJson(Value));
        }
        #endregion Methods

        public override bool IsValid => Value != null;

        public override string TypeDescription => "Load Effect Member Load Data";

        public override string TypeName => "Load Effect Member Load Data";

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
