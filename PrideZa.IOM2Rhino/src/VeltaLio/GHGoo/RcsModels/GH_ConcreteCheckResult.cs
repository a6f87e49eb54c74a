/*
 * Wraps a ConcreteCheckResult as Grasshopper data and exposes its result type and per-check
 * entries, each wrapped as GH_ConcreteCheckResultBase. Duplicate makes a separate copy by a JSON
 * round trip through DeepCopyHelper.
 */
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel.Concrete.CheckResult;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo.RcsModels
{
    public class GH_ConcreteCheckResult : GH_Goo<ConcreteCheckResult>
    {
        public override bool IsValid => Value != null;
        public override string TypeName => "Concrete Check Result";
        public override string TypeDescription => "Represents a Concrete Check Result";

        public GH_ConcreteCheckResult() { }
        public GH_ConcreteCheckResult(ConcreteCheckResult ghRcsSectionResultDetailed) : base(ghRcsSectionResultDetailed) { }
        public GH_ConcreteCheckResult(GH_ConcreteCheckResult ghRcsSectionResultDetailed) : base(ghRcsSectionResultDetailed.Value) { }

        public override IGH_Goo Duplicate()
        {
            return new GH_ConcreteCheckResult(DeepCopyHelper.DeepCopyJson(Value));
        }

        public override string ToString()
        {
            // With no value, the null-conditional leaves the brackets empty, giving "Concrete
            // Check Result ()".
            return $"Concrete Check Result ({Value?.ResultType})";
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader) => false;

        public override bool Write(GH_IO.Serialization.GH_IWriter writer) => true;

        [GHProperty(false)]
        public CheckResultType ResultType => Value?.ResultType ?? default(CheckResultType);

        [GHProperty(false)]
        public List<GH_ConcreteCheckResultBase> CheckResults =>
            Value?.CheckResults?
                .Select(i => new GH_ConcreteCheckResultBase(i))
                .ToList() ?? new List<GH_ConcreteCheckResultBase>();
    }
}
