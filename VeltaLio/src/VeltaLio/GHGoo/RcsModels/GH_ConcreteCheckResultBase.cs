/*
 * Wraps one ConcreteCheckResultBase and exposes its internal forces, non-conformities, outcome,
 * check value, limit and check type. Each read rewraps the nested data as new
 * GH_ResultOfInternalForces and GH_NonConformity objects. Every property tolerates a missing
 * Value: the nested members fall back to null and the scalar members fall back to fixed defaults.
 */
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using System.Collections.Generic;
using VeltaLio.GHGoo.Tools;
using SyneLin.OpenModel.Concrete.CheckResult;
using SyneLin.OpenModel.Message;

namespace VeltaLio.GHGoo.RcsModels;
/// <summary>
/// Represents a Goo class for a Concrete Check Result Base
/// </summary>
public class GH_ConcreteCheckResultBase : GH_Goo<ConcreteCheckResultBase> {
    public override bool IsValid => Value != null;
    public override string TypeName => "Concrete Check Result Base";
    public override string TypeDescription => "Represents a Concrete Check Result Base";
    public GH_ConcreteCheckResultBase() {
        // Default constructor
    }
    public GH_ConcreteCheckResultBase(ConcreteCheckResultBase ghRcsSectionResultDetailed) : base(ghRcsSectionResultDetailed) {
        // Overload constructor
    }
    public GH_ConcreteCheckResultBase(GH_ConcreteCheckResultBase ghRcsSectionResultDetailed) : base(ghRcsSectionResultDetailed.Value) {
        // Overload constructor
    }

    public override IGH_Goo Duplicate() => new GH_ConcreteCheckResultBase(DeepCopyHelper.DeepCopyJson(Value));

    // Represent the section result detailed's contents in the Grasshopper data tree
    public override string ToString() => "Concrete Check Result Base";
    public override bool Read(GH_IReader reader) => false;
    public override bool Write(GH_IWriter writer) => true;

    [GH_Tools.GHProperty()]
    public GH_ResultOfInternalForces ResultOfInternalForces {
        get {
            // Returns null rather than an empty wrapper when either Value or InternalFores is
            // missing.
            return Value?.InternalFores != null ? new GH_ResultOfInternalForces(Value.InternalFores) : null;
        }
    }

    [GH_Tools.GHProperty()]
    public List<GH_NonConformity> NonConformities {
        get {
            // This returns null, not an empty list, when there are no non-conformities, so callers
            // must check for null. ConvertAll keeps both the order and the count.
            return Value?.NonConformities != null ? Value.NonConformities.ConvertAll(i => new GH_NonConformity(i)) : null;
        }
    }

    [GH_Tools.GHProperty()]
    public CheckResult Result {
        get {
            // A missing Value reads as CheckResult.None.
            return Value?.Result ?? CheckResult.None;
        }
    }

    [GH_Tools.GHProperty()]
    public double CheckValue {
        get {
            // A missing Value reads as 0 here and in LimitCheckValue, the same as a real zero.
            return Value?.CheckValue ?? 0;
        }
    }

    [GH_Tools.GHProperty()]
    public double LimitCheckValue {
        get {
            return Value?.LimitCheckValue ?? 0;
        }
    }

    [GH_Tools.GHProperty()]
    public CalculationType Check {
        get {
            // With no Value this reports SlsVerifyReinforcement1, which cannot be told apart from
            // a real check of that type.
            return Value?.Check ?? CalculationType.SlsVerifyReinforcement1;
        }
    }
}
