/*
 * Wraps a ConcreteCheckResultOverall and exposes its Checks as a list of
 * GH_ConcreteCheckResultOverallItem wrappers. A missing Value or a missing Checks list gives an
 * empty list rather than null. Duplicate builds the new wrapper from
 * DeepCopyHelper.DeepCopyJson(Value) instead of passing on the same reference.
 */
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using System.Collections.Generic;
using System.Linq;
using VeltaLio.GHGoo.Tools;
using SyneLin.OpenModel.Concrete.CheckResult;
using SyneLin.OpenModel.Concrete.Capacity;

namespace VeltaLio.GHGoo.RcsModels;
/// <summary>
/// Represents a Goo class for a Concrete Check Result Overall
/// </summary>
public class GH_ConcreteCheckResultOverall : GH_Goo<ConcreteCheckResultOverall> {
    public override bool IsValid => Value != null;
    public override string TypeName => "Concrete Check Result Overall";
    public override string TypeDescription => "Represents a Concrete Check Result Overall";
    public GH_ConcreteCheckResultOverall() {
        // Default constructor
    }
    public GH_ConcreteCheckResultOverall(ConcreteCheckResultOverall ghRcsSectionResultDetailed) : base(ghRcsSectionResultDetailed) {
        // Overload constructor
    }
    public GH_ConcreteCheckResultOverall(GH_ConcreteCheckResultOverall ghRcsSectionResultDetailed) : base(ghRcsSectionResultDetailed.Value) {
        // Overload constructor
    }

    public override IGH_Goo Duplicate() => new GH_ConcreteCheckResultOverall(DeepCopyHelper.DeepCopyJson(Value));

    // Represent the section result detailed's contents in the Grasshopper data tree
    public override string ToString() => "Concrete Check Result Overall";
    public override bool Read(GH_IReader reader) => false;
    public override bool Write(GH_IWriter writer) => true;

    [GH_Tools.GHProperty()]
    public List<GH_ConcreteCheckResultOverallItem> Checks {
        get {
            // Each read builds new item wrappers in source order, so two reads never return the
            // same wrapper objects. A null Value or null Checks gives an empty list, so callers
            // need no null check.
            return Value?.Checks?.Select(i => new GH_ConcreteCheckResultOverallItem(i)).ToList() ?? new List<GH_ConcreteCheckResultOverallItem>();
        }
    }
}
