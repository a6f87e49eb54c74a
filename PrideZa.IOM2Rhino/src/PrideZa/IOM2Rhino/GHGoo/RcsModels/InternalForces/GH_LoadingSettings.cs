/*
 * Holds nine on/off switches that choose which load combinations and limit-state groups an RCS
 * section calculation uses, packaged as a Grasshopper value. All switches start enabled. Duplicate
 * and CastFrom copy all nine, while CastTo hands out the same instance.
 */
using Grasshopper.Kernel.Types;
using VeltaLio.GHGoo;
using System;

namespace PrideZa.IOM2Rhino.GHGoo.RcsModels.InternalForces
{
    /// <summary>
    /// Load combination and load case settings for RCS section calculation
    /// </summary>
    public class GH_LoadingSettings : GH_Goo<GH_LoadingSettings>
    {
        [GHProperty(true, "Use fundamental combination")]
        public bool UseFundamental { get; set; }

        [GHProperty(true, "Use accidental combination")]
        public bool UseAccidental { get; set; }

        [GHProperty(true, "Use fatigue combination")]
        public bool UseFatigue { get; set; }

        [GHProperty(true, "Use characteristic combination")]
        public bool UseCharacteristic { get; set; }

        [GHProperty(true, "Use frequent combination")]
        public bool UseFrequent { get; set; }

        [GHProperty(true, "Use quasi-permanent combination")]
        public bool UseQuasiPermanent { get; set; }

        [GHProperty(true, "Use permanent ULS")]
        public bool UsePermanentULS { get; set; }

        [GHProperty(true, "Use permanent SLS")]
        public bool UsePermanentSLS { get; set; }

        [GHProperty(true, "Use fire resistance")]
        public bool UseFireResistance { get; set; }

        /// <summary>
        /// Every combination is switched on by default, so a fresh instance means use everything
        /// until the caller turns some off.
        /// </summary>
        public GH_LoadingSettings()
        {
            UseFundamental = true;
            UseAccidental = true;
            UseFatigue = true;
            UseCharacteristic = true;
            UseFrequent = true;
            UseQuasiPermanent = true;
            UsePermanentULS = true;
            UsePermanentSLS = true;
            UseFireResistance = true;
        }

        public override bool IsValid => true;

        public override string TypeName => "LoadingSettings";

        public override string TypeDescription => "Settings for which load combinations to use in RCS calculation";

        public override IGH_Goo Duplicate()
        {
            // The parameterless constructor runs first and sets every flag to true; the
            // initializer then overwrites each one, so the copy matches this instance exactly.
            return new GH_LoadingSettings
            {
                UseFundamental = UseFundamental,
                UseAccidental = UseAccidental,
                UseFatigue = UseFatigue,
                UseCharacteristic = UseCharacteristic,
                UseFrequent = UseFrequent,
                UseQuasiPermanent = UseQuasiPermanent,
                UsePermanentULS = UsePermanentULS,
                UsePermanentSLS = UsePermanentSLS,
                UseFireResistance = UseFireResistance
            };
        }

        public override string ToString()
        {
            // Only the first four flags appear in the text, so two settings that differ only in
            // the frequent, quasi-permanent, permanent or fire flags print the same.
            return $"LoadingSettings: Fund={UseFundamental}, Acc={UseAccidental}, Fat={UseFatigue}, Char={UseCharacteristic}";
        }

        public override bool CastFrom(object source)
        {
            // Any source other than GH_LoadingSettings returns false and leaves the current flags
            // untouched.
            if (source is GH_LoadingSettings settings)
            {
                UseFundamental = settings.UseFundamental;
                UseAccidental = settings.UseAccidental;
                UseFatigue = settings.UseFatigue;
                UseCharacteristic = settings.UseCharacteristic;
                UseFrequent = settings.UseFrequent;
                UseQuasiPermanent = settings.UseQuasiPermanent;
                UsePermanentULS = settings.UsePermanentULS;
                UsePermanentSLS = settings.UsePermanentSLS;
                UseFireResistance = settings.UseFireResistance;
                return true;
            }
            return false;
        }

        public override bool CastTo<Q>(ref Q target)
        {
            // Succeeds for GH_LoadingSettings and its base types, such as IGH_Goo. The target
            // receives this instance itself, so setting a flag through it changes this object too.
            if (typeof(Q).IsAssignableFrom(typeof(GH_LoadingSettings)))
            {
                target = (Q)(object)this;
                return true;
            }
            return false;
        }
    }
}
