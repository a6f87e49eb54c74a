/*
 * Wraps one ConcreteCheckResultOverallItem and exposes its result type, outcome and check value.
 * Each of these has a fixed fallback when Value is missing. ToString shows the result type in
 * brackets. Duplicate builds the new wrapper from DeepCopyHelper.DeepCopyJson(Value).
 */
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using VeltaLio.GHGoo.Tools;
using SyneLin.OpenModel.Concrete.CheckResult;

namespace VeltaLio.GHGoo.RcsModels;
/// <summary>
/// Represents a Goo class for a Concrete Check Result Overall Item
/// </summary>
public class GH_ConcreteCheckResultOverallItem : GH_Goo<ConcreteCheckResultOverallItem> {
    public override bool IsValid => Value != null;
    public override string TypeName => "Concrete Check Result Overall Item";
    public override string TypeDescription => "Represents a Concrete Check Result Overall Item";
    /// <summary>
    /// With no Value set, IsValid is false and the properties return their fallbacks. ToString then
    /// gives "Concrete Check Result Overall Item ()", because a null interpolates as an empty
    /// string.
    /// </summary>
    public GH_ConcreteCheckResultOverallItem() {
        // Default constructor
    }
    public GH_ConcreteCheckResultOverallItem(ConcreteCheckResultOverallItem ghRcsSectionResultOverview) : base(ghRcsSectionResultOverview) {
        // Overload constructor
    }
    public GH_ConcreteCheckResultOverallItem(GH_ConcreteCheckResultOverallItem ghRcsSectionResultOverview) : base(ghRcsSectionResultOverview.Value) {
        // Overload constructor
    }

    public override IGH_Goo Duplicate() => new GH_ConcreteCheckResultOverallItem(DeepCopyHelper.DeepCopyJson(Value));

    // Represent the section result overview's contents in the Grasshopper data tree
    public override string ToString() => $"Concrete Check Result Overall Item ({Value?.ResultType})";
    public override bool Read(GH_IReader reader) => false;
    public override bool Write(GH_IWriter writer) => true;

    [GH_Tools.GHProperty()]
    public CheckResultType ResultType {
        get {
            // For a missing Value the fallbacks are NotSpecified here, None for Result and 0 for
            // CheckValue. Each of these matches a real value of the same kind.
            return Value?.ResultType ?? CheckResultType.NotSpecified;
        }
    }

    [GH_Tools.GHProperty()]
    public CheckResult Result {
        get {
            return Value?.Result ?? CheckResult.None;
        }
    }

    [GH_Tools.GHProperty()]
    public double CheckValue {
        get {
            return Value?.CheckValue ?? 0;
        }
    }
}
