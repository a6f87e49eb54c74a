/*
 * Wraps ConcreteCheckResults as Grasshopper goo and unpacks it into child wrappers: one list of
 * individual results and one overall summary. Each getter builds fresh wrapper objects from Value
 * on every call. A null Value or null children give an empty list or null instead of an exception.
 */
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using SyneLin.OpenModel.Concrete.CheckResult;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo.RcsModels
{
    public class GH_ConcreteCheckResults : GH_Goo<ConcreteCheckResults>
    {
        public override bool IsValid => Value != null;

        public override string TypeName => "Concrete Check Results";

        public override string TypeDescription => "Represents a Concrete Check Results";

        public GH_ConcreteCheckResults() : base()
        {
        }

        public GH_ConcreteCheckResults(ConcreteCheckResults ghRcsSectionResultDetailed) : base(ghRcsSectionResultDetailed)
        {
        }

        public GH_ConcreteCheckResults(GH_ConcreteCheckResults ghRcsSectionResultDetailed) : base(ghRcsSectionResultDetailed.Value)
        {
        }

        public override IGH_Goo Duplicate()
        {
            // Wraps what DeepCopyHelper.DeepCopyJson returns for Value, not Value itself.
            return new GH_ConcreteCheckResults(DeepCopyHelper.DeepCopyJson(Value));
        }

        public override string ToString()
        {
            return "Concrete Check Results";
        }

        public override bool Read(GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IWriter writer)
        {
            return true;
        }

        /// <summary>
        /// ToList makes a new list on each read, so adding or removing items leaves
        /// Value.CheckResults unchanged; three stored results give a new three-item list every
        /// time.
        /// </summary>
        [GHProperty]
        public List<GH_ConcreteCheckResult> CheckResults => Value?.CheckResults?.Select(i => new GH_ConcreteCheckResult(i)).ToList() ?? new List<GH_ConcreteCheckResult>();

        [GHProperty]
        public GH_ConcreteCheckResultOverall Overall => (Value?.Overall == null) ? null : new GH_ConcreteCheckResultOverall(Value.Overall);
    }
}
