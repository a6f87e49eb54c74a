/*
 * Wraps a ConcreteCheckResults and exposes its list of check results and its overall summary, each
 * wrapped again on every read. A missing list gives an empty list, while a missing summary gives
 * null. Duplicate builds the new wrapper from DeepCopyHelper.DeepCopyJson(Value).
 */
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using System.Collections.Generic;
using System.Linq;
using VeltaLio.GHGoo.Tools;
using SyneLin.OpenModel.Concrete.CheckResult;

namespace VeltaLio.GHGoo.RcsModels;
/// <summary>
/// Represents a Goo class for a Concrete Check Results
/// </summary>
public class GH_ConcreteCheckResults : GH_Goo<ConcreteCheckResults> {
    public override bool IsValid => Value != null;
    public override string TypeName => "Concrete Check Results";
    public override string TypeDescription => "Represents a Concrete Check Results";
    public GH_ConcreteCheckResults() {
        // Default constructor
    }
    public GH_ConcreteCheckResults(ConcreteCheckResults ghRcsSectionResultDetailed) : base(ghRcsSectionResultDetailed) {
        // Overload constructor
    }
    public GH_ConcreteCheckResults(GH_ConcreteCheckResults ghRcsSectionResultDetailed) : base(ghRcsSectionResultDetailed.Value) {
        // Overload constructor
    }

    public override IGH_Goo Duplicate() => new GH_ConcreteCheckResults(DeepCopyHelper.DeepCopyJson(Value));

    // Represent the section result detailed's contents in the Grasshopper data tree
    public override string ToString() => "Concrete Check Results";
    public override bool Read(GH_IReader reader) => false;
    public override bool Write(GH_IWriter writer) => true;

    [GH_Tools.GHProperty()]
    public List<GH_ConcreteCheckResult> CheckResults {
        get {
            // Wraps each check result in source order. A null Value or null CheckResults gives an
            // empty list.
            return Value?.CheckResults?.Select(i => new GH_ConcreteCheckResult(i)).ToList() ?? new List<GH_ConcreteCheckResult>();
        }
    }

    [GH_Tools.GHProperty()]
    public GH_ConcreteCheckResultOverall Overall {
        get {
            // Returns null rather than an empty wrapper when either Value or Overall is missing.
            return Value?.Overall != null ? new GH_ConcreteCheckResultOverall(Value.Overall) : null;
        }
    }
}
