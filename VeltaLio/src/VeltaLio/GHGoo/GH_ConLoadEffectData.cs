/*
 * Holds the member loadings of a load effect and lets their section forces be edited column by
 * column. GH_ConLoadEffectData keeps one pending list per column: member ids, positions and the
 * six force components. Each setter replaces one pending list and marks the data dirty, and each
 * getter, while dirty, first calls ConLoadEffectData.UpdateMemberLoads. That method pairs entries
 * by index, finds the existing loading with the same member id and position, and overwrites only
 * its non-null force components. The getters then report every loading in MemberLoadings, not just
 * the edited ones.
 */
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using PrideZa.Api.Connection.Model;
using Newtonsoft.Json;
using System.Linq;
using System.Collections.Generic;
using System;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo
{
    /// <summary>
    /// Member loadings of a load effect.
    /// </summary>
    public class ConLoadEffectData
    {
        public ConLoadEffectData() { }

        public ConLoadEffectData(List<ConLoadEffectMemberLoad> memberLoadings)
        {
            // The list is stored as given. GH_ConLoadEffect.LoadingData passes its own
            // MemberLoadings here, so edits made through UpdateMemberLoads land in that load
            // effect.
            this.MemberLoadings = memberLoadings;
        }

        public List<ConLoadEffectMemberLoad> MemberLoadings { get; set; }

        /// <summary>
        /// Only the first min(memberId.Count, position.Count) index pairs are used. Each force list
        /// is then padded with null or trimmed to that length, and null means leave unchanged.
        /// Example: 3 ids, 2 positions and n = [5] give a length of 2, so n becomes [5, null] and
        /// the second pair keeps its N. A null force list is replaced by a local list of nulls, and
        /// the padding and trimming act on the caller's lists in place.
        /// </summary>
        public void UpdateMemberLoads(List<int> memberId, List<ConLoadEffectPositionEnum> position, List<double?> n, List<double?> vy, List<double?> vz, List<double?> mx, List<double?> my, List<double?> mz)
        {
            int _length = Math.Min(memberId?.Count ?? 0, position?.Count ?? 0);
            resizeList(n ?? (n = new List<double?>()), _length);
            resizeList(vy ?? (vy = new List<double?>()), _length);
            resizeList(vz ?? (vz = new List<double?>()), _length);
            resizeList(mx ?? (mx = new List<double?>()), _length);
            resizeList(my ?? (my = new List<double?>()), _length);
            resizeList(mz ?? (mz = new List<double?>()), _length);

            for (int i = 0; i < _length; i++)
            {
                updateSectionLoad(memberId[i], position[i], n[i], vy[i], vz[i], mx[i], my[i], mz[i]);
            }
        }

        private void updateSectionLoad(int memberId, ConLoadEffectPositionEnum position, double? n,
            double? vy, double? vz, double? mx, double? my, double? mz)
        {
            // Only the first loading matching both member id and position is changed. A pair with
            // no match is skipped, so this never adds loadings.
            ConLoadEffectMemberLoad item = MemberLoadings.Where(x => x.MemberId == memberId && x.Position == position).FirstOrDefault();
            if (item != null)
            {
                // Each component is written only when given, so a row can change N alone and leave
                // the other five forces as they are.
                if (n != null)
                {
                    item.SectionLoad.N = n.Value;
                }

                if (vy != null)
                {
                    item.SectionLoad.Vy = vy.Value;
                }

                if (vz != null)
                {
                    item.SectionLoad.Vz = vz.Value;
                }

                if (mx != null)
                {
                    item.SectionLoad.Mx = mx.Value;
                }

                if (my != null)
                {
                    item.SectionLoad.My = my.Value;
                }

                if (mz != null)
                {
                    item.SectionLoad.Mz = mz.Value;
                }
            }
        }

        /// <summary>
        /// Pads with defaultValue (null for double?) or removes from the end until Count equals
        /// length. For example, Count 5 with length 2 removes items 2 to 4.
        /// </summary>
        internal static void resizeList<T>(List<T> list, int length, T defaultValue = default(T))
        {
            if (list == null)
            {
                list = new List<T>();
            }
            if (list.Count < length)
            {
                list.AddRange(Enumerable.Repeat(defaultValue, length - list.Count));
            }
            else if (list.Count > length)
            {
                list.RemoveRange(length, list.Count - length);
            }
        }
    }

    /// <summary>
    /// Load effect member load data to work with IdeaStatiCa Api c# code.
    /// </summary>
    public class GH_ConLoadEffectData : GH_Goo<ConLoadEffectData>
    {
        /// <summary>
        /// _updateDirty starts true and only the setters change it, so reads apply the pending
        /// lists again before reporting. The pending lists start empty, which gives
        /// UpdateMemberLoads a length of 0 until both MemberId and Position hold items.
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

        private void updateLoadEffectData()
        {
            // Applies the pending lists to Value. Null entries are skipped and set values are
            // simply written again, so repeated calls with the same pending lists leave the same
            // result.
            Value.UpdateMemberLoads(_toUpdateMemberId, _toUpdatePositions, _updateN, _updateVy, _updateVz, _updateMx, _updateMy, _updateMz);
        }

        [GHProperty(true, "")]
        public List<int> MemberId
        {
            get
            {
                if(_updateDirty)
                    updateLoadEffectData();

                // Returns the ids of all loadings in order, not the pending list, so its length
                // can differ from what was set.
                return Value.MemberLoadings.Select(x => x.MemberId).ToList();
            }
            set
            {
                // The list is kept as given and takes effect on the next read, not here.
                _toUpdateMemberId = value;
                _updateDirty = true;
            }
        }
        [GHProperty(true, "")]
        public List<ConLoadEffectPositionEnum> Position
        {
            get
            {
                if (_updateDirty)
                    updateLoadEffectData();

                return Value.MemberLoadings.Select(x => x.Position).ToList();
            }
            set
            {
                // Positions pair with MemberId by index, and entries beyond the shorter of the two
                // lists are ignored.
                _toUpdatePositions = value;
                _updateDirty = true;
            }
        }
        [GHProperty(true, "")]
        public List<double?> N
        {
            get
            {
                if(_updateDirty)
                    updateLoadEffectData();

                // Cast to double? so the getter's element type matches the setter's List<double?>,
                // in which null means leave unchanged.
                return Value.MemberLoadings.Select(x => (double?)x.SectionLoad.N).ToList();
            }
            set
            {
                // Pending N values pair with MemberId and Position by index. A null entry, or a
                // missing entry at the tail, leaves that loading's N as it is.
                _updateN = value;
                _updateDirty = true;
            }
        }
        [GHProperty(true, "")]
        public List<double?> Vy
        {
            get
            {
                if(_updateDirty)
                    updateLoadEffectData();

                return Value.MemberLoadings.Select(x => (double?)x.SectionLoad.Vy).ToList();
            }
            set
            {
                _updateVy = value;
                _updateDirty = true;
            }
        }
        [GHProperty(true, "")]
        public List<double?> Vz
        {
            get
            {
                if(_updateDirty)
                    updateLoadEffectData();

                return Value.MemberLoadings.Select(x => (double?)x.SectionLoad.Vz).ToList();
            }
            set
            {
                _updateVz = value;
                _updateDirty = true;
            }
        }
        [GHProperty(true, "")]
        public List<double?> Mx
        {
            get
            {
                if(_updateDirty)
                    updateLoadEffectData();

                return Value.MemberLoadings.Select(x => (double?)x.SectionLoad.Mx).ToList();
            }
            set
            {
                _updateMx = value;
                _updateDirty = true;
            }
        }
        [GHProperty(true, "")]
        public List<double?> My
        {
            get
            {
                if (_updateDirty)
                    updateLoadEffectData();

                return Value.MemberLoadings.Select(x => (double?)x.SectionLoad.My).ToList();
            }
            set
            {
                _updateMy = value;
                _updateDirty = true;
            }
        }
        [GHProperty(true, "")]
        public List<double?> Mz
        {
            get
            {
                if (_updateDirty)
                    updateLoadEffectData();

                return Value.MemberLoadings.Select(x => (double?)x.SectionLoad.Mz).ToList();
            }
            set
            {
                _updateMz = value;
                _updateDirty = true;
            }
        }

        /// <summary>
        /// Constructor with load effect data object
        /// </summary>
        /// <param name="LoadData">Load effect data object</param>
        public GH_ConLoadEffectData(ConLoadEffectData LoadData)
            : base(LoadData)
        {
        }

        /// <summary>
        /// Clone object constructor
        /// </summary>
        /// <param name="ghMemberLoad">Object to clone</param>
        public GH_ConLoadEffectData(GH_ConLoadEffectData ghMemberLoad)
            : base(ghMemberLoad.Value) { }

        /// <summary>
        /// Member loads to a string
        /// </summary>
        /// <returns>Member loads string</returns>
        public override string ToString()
        {
            string str = "";
            for(int i = 0; i < Value.MemberLoadings.Count; i++)
            {
                ConLoadEffectMemberLoad m = Value.MemberLoadings[i];
                // Each loading becomes one line, and the separator is added only between lines.
                // Two loadings therefore give a single "\r\n" and no trailing break.
                str += $"Member: {m.MemberId} / {m.Position} N: {m.SectionLoad.N}, Vy: {m.SectionLoad.Vy}, Vz: {m.SectionLoad.Vz}, Mx: {m.SectionLoad.Mx}, My: {m.SectionLoad.My}, Mz: {m.SectionLoad.Mz}";
                if(i < Value.MemberLoadings.Count - 1)
                    str += "\r\n";
            }
            return str;
        }

        /// <summary>
        /// Duplicate object
        /// </summary>
        /// <returns>Member load data duplicate</returns>
        public override IGH_Goo Duplicate()
        {
            // Copies Value through DeepCopyJson. The pending update lists and dirty flag are not
            // carried over, because the new wrapper starts with its own empty lists.
            return new GH_ConLoadEffectData(DeepCopyHelper.DeepCopyJson(this.Value));
        }

        /// <summary>
        /// Check, if object is valid
        /// </summary>
        public override bool IsValid
        {
            get
            {
                // Checks only that data is wrapped, not the loadings inside it.
                return Value != null;
            }
        }

        /// <summary>
        /// Get member load data type description
        /// </summary>
        public override string TypeDescription
        {
            get { return "Load Effect Member Load Data"; }
        }

        /// <summary>
        /// Get member load data type name
        /// </summary>
        public override string TypeName
        {
            get { return "Load Effect Member Load Data"; }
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
