/*
 * Wraps a ConOperationCommonProperties object as Grasshopper goo so that its weld material, plate
 * material and bolt assembly ids can be read and set as properties. Each getter reads straight
 * from Value and falls back to -1 when Value is null. Each setter writes into Value, so it needs
 * Value to be non-null. Duplicate gives the copy the result of DeepCopyHelper.DeepCopyJson on
 * Value rather than Value itself.
 */
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using PrideZa.ConnectionApi.Model;
using RenviVel.Grasshopper.GHGoo.GHProperties;
using VeltaLio.GHGoo;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo
{
  /// <summary>
  /// Wrrapper for ConOperationCommonProperties.
  /// </summary>
  public class GH_ConOperationCommonProperties : GH_Goo<ConOperationCommonProperties>
    {
        [GHProperty(true, "")]
        public int WeldMaterialId
        {
            get
            {
                // The parameterless constructor leaves Value null, and then this getter and the
                // other two id getters all read -1.
                return Value?.WeldMaterialId ?? -1;
            }
            set
            {
                // Writes into the wrapped object, so Value must be set first, for example through
                // the constructor that takes a ConOperationCommonProperties.
                Value.WeldMaterialId = value;
            }
        }

        [GHProperty(true, "")]
        public int PlateMaterialId
        {
            get
            {
                return Value?.PlateMaterialId ?? -1;
            }
            set
            {
                Value.PlateMaterialId = value;
            }
        }

        [GHProperty(true, "")]
        public int BoltAssemblyId
        {
            get
            {
                return Value?.BoltAssemblyId ?? -1;
            }
            set
            {
                Value.BoltAssemblyId = value;
            }
        }

        /// <summary>
        /// Reports valid even when Value is null.
        /// </summary>
        public override bool IsValid => true;
        public override string TypeDescription => "Connection Operation Common Properties";
        public override string TypeName => "Connection Operation Common Properties";

        public GH_ConOperationCommonProperties()
        {
        }

        public GH_ConOperationCommonProperties(ConOperationCommonProperties conOperationCommonProperties) : base(conOperationCommonProperties)
        {
        }

        /// <summary>
        /// Hands the other wrapper's Value object itself to the base, so both wrappers change the
        /// same ConOperationCommonProperties.
        /// </summary>
        public GH_ConOperationCommonProperties(GH_ConOperationCommonProperties conOperationCommonProperties) : base(conOperationCommonProperties.Value)
        {
        }

        public override string ToString() => Value?.ToString() ?? string.Empty;

        public override IGH_Goo Duplicate() => new GH_ConOperationCommonProperties(DeepCopyHelper.DeepCopyJson(this.Value));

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
