/*
 * Wraps a ConcreteCheckResultOverall as Grasshopper data, exposing its Checks as a list of
 * GH_ConcreteCheckResultOverallItem wrappers. IsValid requires a non-null Value. Duplicate copies
 * the value with DeepCopyHelper's JSON round trip, so the copy gets its own deserialized objects.
 */
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel.Concrete.CheckResult;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo.RcsModels
{
    public class GH_ConcreteCheckResultOverall : GH_Goo<ConcreteCheckResultOverall>
    {
        public override bool IsValid => Value != null;
        public override string TypeName => "Concrete Check Result Overall";
        public override string TypeDescription => "Represents a Concrete Check Result Overall";

        public GH_ConcreteCheckResultOverall() { }
        public GH_ConcreteCheckResultOverall(ConcreteCheckResultOverall ghRcsSectionResultDetailed) : base(ghRcsSectionResultDetailed) { }
        public GH_ConcreteCheckResultOverall(GH_ConcreteCheckResultOverall ghRcsSectionResultDetailed) : base(ghRcsSectionResultDetailed.Value) { }

        public override IGH_Goo Duplicate()
        {
            return new GH_ConcreteCheckResultOverall(DeepCopyHelper.DeepCopyJson(Value));
        }

        public override string ToString()
        {
            // The text is fixed and does not vary with the wrapped value.
            return $"Concrete Check Result Overall";
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader) => false;

        public override bool Write(GH_IO.Serialization.GH_IWriter writer) => true;

        [GHProperty(false)]
        public List<GH_ConcreteCheckResultOverallItem> Checks =>
            Value?.Checks?
                .Select(i => new GH_ConcreteCheckResultOverallItem(i))
                .ToList() ?? new List<GH_ConcreteCheckResultOverallItem>();
    }
}
