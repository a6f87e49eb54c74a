/*
 * Wraps a SteelSetup as goo and puts the safety factors of two setup subtypes side by side on one
 * wrapper: the gamma factors belong to SteelSetupECEN, and the reduction, omega and phi factors
 * belong to SteelSetupAISC. Each property tests the runtime type of Value. A getter returns 0 when
 * Value is null or of the other subtype, and a setter then does nothing. So only the properties
 * matching the wrapped subtype carry values. The rest read 0 and ignore writes.
 */
using Grasshopper;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using Rhino.Geometry;

using SyneLin.OpenModel;
using VeltaLio.GHGoo.Tools;
namespace VeltaLio.GHGoo
{
    public class GH_SteelSetup : GH_Goo<SteelSetup>
    {
        [GHProperty(true)]
        public double GammaM0
        {
            // With a SteelSetupAISC wrapped, the as-cast yields null and this reads 0. A
            // SteelSetupECEN holding 1.0 reads 1.0. A reading of 0 therefore cannot tell a missing
            // or foreign setup from a real zero factor.
            get => (Value as SteelSetupECEN)?.GammaM0 ?? 0;
            set
            {
                // The type test makes the setter a silent no-op when Value is not a
                // SteelSetupECEN. For example, setting GammaM0 to 1.1 on an AISC setup changes
                // nothing, GammaM0 still reads 0, and no exception is raised.
                if (Value is SteelSetupECEN setup)
                    setup.GammaM0 = value;
            }
        }

        [GHProperty(true)]
        public double GammaM1
        {
            get => (Value as SteelSetupECEN)?.GammaM1 ?? 0;
            set
            {
                if (Value is SteelSetupECEN setup)
                    setup.GammaM1 = value;
            }
        }

        [GHProperty(true)]
        public double GammaM2
        {
            get => (Value as SteelSetupECEN)?.GammaM2 ?? 0;
            set
            {
                if (Value is SteelSetupECEN setup)
                    setup.GammaM2 = value;
            }
        }

        [GHProperty(true)]
        public double GammaMfi
        {
            get => (Value as SteelSetupECEN)?.GammaMfi ?? 0;
            set
            {
                if (Value is SteelSetupECEN setup)
                    setup.GammaMfi = value;
            }
        }

        [GHProperty(true)]
        public double GammaMu
        {
            get => (Value as SteelSetupECEN)?.GammaMu ?? 0;
            set
            {
                if (Value is SteelSetupECEN setup)
                    setup.GammaMu = value;
            }
        }



        /// <summary>
        /// From here on the properties bind to SteelSetupAISC instead. The pattern is mirrored: an
        /// ECEN setup reads 0 for each of them and ignores writes.
        /// </summary>
        [GHProperty(true)]
        public double ReductionFactorTension
        {
            get => (Value as SteelSetupAISC)?.ReductionFactorTension ?? 0;
            set
            {
                if (Value is SteelSetupAISC setup)
                    setup.ReductionFactorTension = value;
            }
        }

        [GHProperty(true)]
        public double ReductionFactorShear
        {
            get => (Value as SteelSetupAISC)?.ReductionFactorShear ?? 0;
            set
            {
                if (Value is SteelSetupAISC setup)
                    setup.ReductionFactorShear = value;
            }
        }

        [GHProperty(true)]
        public double BoltTensileShear_Omega
        {
            // Each _Omega and _Phi factor is a separate field on the AISC setup. Setting one here
            // leaves its partner untouched.
            get => (Value as SteelSetupAISC)?.BoltTensileShear_Omega ?? 0;
            set
            {
                if (Value is SteelSetupAISC setup)
                    setup.BoltTensileShear_Omega = value;
            }
        }


        [GHProperty(true)]
        public double BoltTensileShearCombined_Omega
        {
            get => (Value as SteelSetupAISC)?.BoltTensileShearCombined_Omega ?? 0;
            set
            {
                if (Value is SteelSetupAISC setup)
                    setup.BoltTensileShearCombined_Omega = value;
            }
        }


        [GHProperty(true)]
        public double BoltBearing_Omega
        {
            get => (Value as SteelSetupAISC)?.BoltBearing_Omega ?? 0;
            set
            {
                if (Value is SteelSetupAISC setup)
                    setup.BoltBearing_Omega = value;
            }
        }

        [GHProperty(true)]
        public double FilletWelds_Omega
        {
            get => (Value as SteelSetupAISC)?.FilletWelds_Omega ?? 0;
            set
            {
                if (Value is SteelSetupAISC setup)
                    setup.FilletWelds_Omega = value;
            }
        }

        [GHProperty(true)]
        public double BoltTensileShear_Phi
        {
            get => (Value as SteelSetupAISC)?.BoltTensileShear_Phi ?? 0;
            set
            {
                if (Value is SteelSetupAISC setup)
                    setup.BoltTensileShear_Phi = value;
            }
            
        }

        [GHProperty(true)]
        public double BoltTensileShearCombined_Phi
        {
            get => (Value as SteelSetupAISC)?.BoltTensileShearCombined_Phi ?? 0;
            set
            {
                if (Value is SteelSetupAISC setup)
                    setup.BoltTensileShearCombined_Phi = value;
            }
        }

        [GHProperty(true)]
        public double BoltBearing_Phi
        {
            get => (Value as SteelSetupAISC)?.BoltBearing_Phi ?? 0;
            set
            {
                if (Value is SteelSetupAISC setup)
                    setup.BoltBearing_Phi = value;
            }
        }

        [GHProperty(true)]
        public double FilletWelds_Phi
        {
            get => (Value as SteelSetupAISC)?.FilletWelds_Phi ?? 0;
            set
            {
                if (Value is SteelSetupAISC setup)
                    setup.FilletWelds_Phi = value;
            }
        }

        [GHProperty(true)]
        public double MaterialFy_Omega
        {
            get => (Value as SteelSetupAISC)?.MaterialFy_Omega ?? 0;
            set
            {
                if (Value is SteelSetupAISC setup)
                    setup.MaterialFy_Omega = value;
            }
        }
        
        [GHProperty(true)]
        public double MaterialFy_Phi
        {
            get => (Value as SteelSetupAISC)?.MaterialFy_Phi ?? 0;
            set
            {
                if (Value is SteelSetupAISC setup)
                    setup.MaterialFy_Phi = value;
            }
        }

        [GHProperty(true)]
        public double BoltSlipRes_Phi
        {
            get => (Value as SteelSetupAISC)?.BoltSlipRes_Phi ?? 0;
            set
            {
                if (Value is SteelSetupAISC setup)
                    setup.BoltSlipRes_Phi = value;
            }
        }

        [GHProperty(true)]
        public double BoltSlipRes_Omega
        {
            get => (Value as SteelSetupAISC)?.BoltSlipRes_Omega ?? 0;
            set
            {
                if (Value is SteelSetupAISC setup)
                    setup.BoltSlipRes_Omega = value;
            }
        }



        /// <summary>
        /// Leaves Value at its default, so until a setup is assigned every property reads 0 and
        /// every setter does nothing.
        /// </summary>
        public GH_SteelSetup()
            : base()
        {

        }

        public GH_SteelSetup(SteelSetup setup)
            : base(setup)
        {
            
        }

        /// <summary>
        /// Shares ghSetup's Value reference, so both wrappers edit one SteelSetup. A null ghSetup
        /// throws NullReferenceException.
        /// </summary>
        public GH_SteelSetup(GH_SteelSetup ghSetup)
            : base(ghSetup.Value)
        {

        }

        public override string ToString()
        {
            // Returns fixed text whatever is wrapped, so neither the subtype nor any factor
            // appears. The result wrappers, by contrast, defer to Value.ToString().
            return "Steel Setup";
        }

        public override IGH_Goo Duplicate()
        {
            
            // Uses DeepCopyHelper.DeepCopyJson, unlike the DeepCopyOfDataContract used by the
            // result wrappers, and wraps its result in a new GH_SteelSetup.
            return new GH_SteelSetup(DeepCopyHelper.DeepCopyJson(this.Value));

        }


        /// <summary>
        /// Reports true regardless of Value, including for an empty wrapper whose properties all
        /// read 0.
        /// </summary>
        public override bool IsValid => true;

        public override string TypeDescription => "Steel Setup"; 

        public override string TypeName => "Steel Setup";


        
        public override bool Read(GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IWriter writer)
        {
            return true;
        }
    }
}
