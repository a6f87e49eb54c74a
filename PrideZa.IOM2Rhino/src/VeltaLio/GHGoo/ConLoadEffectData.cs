using PrideZa.Api.Connection.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VeltaLio.GHGoo
{
    /// <summary>
    /// Connection member load geometrical data.
    /// </summary>
    public class ConLoadEffectData
    {
        #region Properties

        /// <summary>
        /// The member load geometrical loading data.
        /// </summary>
        public List<ConLoadEffectMemberLoad> MemberLoadings { get; set; }

        #endregion Properties

        #region Constructors
        public ConLoadEffectData()
        {
        }
        public ConLoadEffectData(List<ConLoadEffectMemberLoad> memberLoadings)
        {
            MemberLoadings = memberLoadings;
        }
        #endregion
        #region Methods

        /// <summary>
        /// Updates the member loads with the provided values.
        /// </summary>
        /// <param name="memberId">The list of member IDs.</param>
        /// <param name="position">The list of member positions.</param>
        /// <param name="n">The list of normal forces.</param>
        /// <param name="vy">The list of shear forces in Y-direction.</param>
        /// <param name="vz">The list of shear forces in Z-direction.</param>
        /// <param name="mx">The list of bending moments around X-axis.</param>
        /// <param name="my">The list of bending moments around Y-axis.</param>
        /// <param name="mz">The list of bending moments around Z-axis.</param>
        public void UpdateMemberLoads(List<int> memberId, List<ConLoadEffectPositionEnum> position, List<double?> n, List<double?> vy, List<double?> vz, List<double?> mx, List<double?> my, List<double?> mz)
        {
            // The row count follows the shorter of the id and position lists; missing force lists
            // are padded with null, which leaves those forces unchanged. Example: 3 ids, 2
            // positions, 1 N gives length 2 and N becomes [n0, null].
            int length = Math.Min(memberId?.Count ?? 0, position?.Count ?? 0);
            resizeList(ref n, length);
            resizeList(ref vy, length);
            resizeList(ref vz, length);
            resizeList(ref mx, length);
            resizeList(ref my, length);
            resizeList(ref mz, length);
            // memberId and position are not resized; rows beyond the shorter of the two are
            // ignored.
            for (int i = 0; i < length; i++)
            {
                updateSectionLoad(memberId[i], position[i], n[i], vy[i], vz[i], mx[i], my[i], mz[i]);
            }
        }

        /// <summary>
        /// Updates the section load of a member with the specified values.
        /// </summary>
        /// <param name="memberId">The ID of the member.</param>
        /// <param name="position">The position of the member.</param>
        /// <param name="n">The normal force value.</param>
        /// <param name="vy">The shear force value in Y direction.</param>
        /// <param name="vz">The shear force value in Z direction.</param>
        /// <param name="mx">The bending moment value in X direction.</param>
        /// <param name="my">The bending moment value in Y direction.</param>
        /// <param name="mz">The bending moment value in Z direction.</param>
        private void updateSectionLoad(int memberId, ConLoadEffectPositionEnum position, double? n, double? vy, double? vz, double? mx, double? my, double? mz)
        {
            // Only the first loading that matches both member and position is changed; rows with
            // no match are skipped and no new loading is added.
            ConLoadEffectMemberLoad memberLoad = MemberLoadings.Where(x => x.MemberId == memberId && x.Position == position).FirstOrDefault();
            if (memberLoad != null)
            {
                // Each component is written only when given, so a partial update keeps the other
                // stored forces.
                if(n.HasValue)
                {
                    memberLoad.SectionLoad.N = n.Value;
                }
                if(vy.HasValue)
                {
                    memberLoad.SectionLoad.Vy = vy.Value;
                }
                if(vz.HasValue)
                {
                    memberLoad.SectionLoad.Vz = vz.Value;
                }
                if(mx.HasValue)
                {
                    memberLoad.SectionLoad.Mx = mx.Value;
                }
                if(my.HasValue)
                {
                    memberLoad.SectionLoad.My = my.Value;
                }
                if(mz.HasValue)
                {
                    memberLoad.SectionLoad.Mz = mz.Value;
                }
            }
        }

        /// <summary>
        /// Pads with defaultValue or truncates so the list ends with exactly length items; a null
        /// list is replaced by a new one through the ref parameter.
        /// </summary>
        internal static void resizeList<T>(ref List<T> list, int length, T defaultValue = default)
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
        #endregion
    }
}
