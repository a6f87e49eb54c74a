/*
 * Wraps a ConcreteCheckResult for Grasshopper and exposes its result type and its list of check
 * results as GHProperty members. Every read goes through null-conditional access, so a wrapper
 * with no Value still reports NotSpecified and an empty list. Duplicate builds the new wrapper
 * from DeepCopyHelper.DeepCopyJson(Value) rather than passing on the same reference.
 */
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using System.Collections.Generic;
using System.Linq;
using VeltaLio.GHGoo.Tools;
using SyneLin.OpenModel.Concrete.CheckResult;

namespace VeltaLio.GHGoo.RcsModels;
/// <summary>
/// Represents a Goo class for a Concrete Check Result
/// </summary>
public class GH_ConcreteCheckResult : GH_Goo<ConcreteCheckResult> {
    public override bool IsValid => Value != null;
    public override string TypeName => "Concrete Check Result";
    public override string TypeDescription => "Represents a Concrete Check Result";
    public GH_ConcreteCheckResult() {
        // Default constructor
    }
    public GH_ConcreteCheckResult(ConcreteCheckResult ghRcsSectionResultDetailed) : base(ghRcsSectionResultDetailed) {
        // Overload constructor
    }
    public GH_ConcreteCheckResult(GH_ConcreteCheckResult ghRcsSectionResultDetailed) : base(ghRcsSectionResultDetailed.Value) {
        // Overload constructor
    }

    public override IGH_Goo Duplicate() => new GH_ConcreteCheckResult(DeepCopyHelper.DeepCopyJson(Value));

    // Represent the section result detailed's contents in the Grasshopper data tree
    public override string ToString() => $"Concrete Check Result ({Value?.ResultType})";
    public override bool Read(GH_IReader reader) => false;
    public override bool Write(GH_IWriter writer) => true;

    [GH_Tools.GHProperty()]
    public CheckResultType ResultType {
        get {
            // NotSpecified covers both a missing Value and a Value that really carries that type.
            return Value?.ResultType ?? CheckResultType.NotSpecified;
        }
    }

    [GH_Tools.GHProperty()]
    public List<GH_ConcreteCheckResultBase> CheckResults {
        get {
            // Each read makes a fresh GH_ConcreteCheckResultBase for every item, in source order;
            // for example, three results give a three-item list. A null Value or null CheckResults
            // gives an empty list, never null.
            return Value?.CheckResults?.Select(i => new GH_ConcreteCheckResultBase(i)).ToList() ?? new List<GH_ConcreteCheckResultBase>();
        }
    }
}
