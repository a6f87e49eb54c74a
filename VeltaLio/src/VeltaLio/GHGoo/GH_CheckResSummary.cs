/*
 * Wraps a CheckResSummary as Grasshopper goo, exposing its name, check value, status, load case
 * id, unity check message and skipped flag. Getters read through Value with a fallback for an
 * empty wrapper. Setters assign into Value and need it to be non-null.
 */
using Grasshopper;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using Rhino.Geometry;

using SyneLin.OpenModel.Connection;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo
{
    public class GH_CheckResSummary : GH_Goo<CheckResSummary>
    {
        

        [GHProperty(true)]
        public string Name
        {
            get => Value?.Name;
            set => Value.Name = value;
        }

        [GHProperty(true)]
        public double CheckValue
        {
            // Falls back to 0, so an empty wrapper reads the same as a summary whose check value
            // is 0.
            get => Value?.CheckValue ?? 0;
            set => Value.CheckValue = value;
        }

        [GHProperty(true)]
        public bool CheckStatus
        {
            get => Value?.CheckStatus ?? false;
            set => Value.CheckStatus = value;
        }

        [GHProperty(true)]
        public int LoadCaseId
        {
            get => Value?.LoadCaseId ?? -1;
            set => Value.LoadCaseId = value;
        }

        [GHProperty(true)]
        public string UnityCheckMessage
        {
            // Has no fallback: an empty wrapper gives a null message, not an empty string.
            get => Value?.UnityCheckMessage;
            set => Value.UnityCheckMessage = value;
        }

        [GHProperty(true)]
        public bool Skipped
        {
            // An empty wrapper reads as not skipped, so false here does not prove a summary
            // exists.
            get => Value?.Skipped ?? false;
            set => Value.Skipped = value;
        }

        public override bool IsValid => true;

        public override string TypeDescription => "Check Result Summary";

        public override string TypeName => "Check Result Summary";

        public GH_CheckResSummary()
            :base()
        {
            
        }

        public GH_CheckResSummary(CheckResSummary checkResSummary)
            : base(checkResSummary)
        {

        }

        /// <summary>
        /// Passes the other wrapper's Value on unchanged, so both wrappers point at one
        /// CheckResSummary. A null argument throws NullReferenceException before the base
        /// constructor runs.
        /// </summary>
        public GH_CheckResSummary(GH_CheckResSummary checkResSummary)
            : base(checkResSummary.Value)
        {

        }

        public override string ToString()
        {
            return Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            // Wraps DeepCopyHelper.DeepCopyOfDataContract's result for Value rather than Value
            // itself.
            return new GH_CheckResSummary(DeepCopyHelper.DeepCopyOfDataContract(Value));
        }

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
