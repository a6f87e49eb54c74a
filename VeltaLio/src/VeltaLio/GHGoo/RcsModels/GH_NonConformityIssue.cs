/*
 * Wraps a NonConformityIssue and exposes its Guid, description and severity. Each property has a
 * fixed fallback for a missing Value. ToString shows the Guid in brackets. Duplicate builds the
 * new wrapper from DeepCopyHelper.DeepCopyJson(Value).
 */
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using System;
using VeltaLio.GHGoo.Tools;
using SyneLin.OpenModel.Message;

namespace VeltaLio.GHGoo.RcsModels;
/// <summary>
/// Represents a Goo class for a Non Conformity Issue
/// </summary>
public class GH_NonConformityIssue : GH_Goo<NonConformityIssue> {
    public override bool IsValid => Value != null;
    public override string TypeName => "Non Conformity Issue";
    public override string TypeDescription => "Represents a Non Conformity Issue";
    public GH_NonConformityIssue() {
        // Default constructor
    }
    public GH_NonConformityIssue(NonConformityIssue ghRcsSectionResultOverview) : base(ghRcsSectionResultOverview) {
        // Overload constructor
    }
    public GH_NonConformityIssue(GH_NonConformityIssue ghRcsSectionResultOverview) : base(ghRcsSectionResultOverview.Value) {
        // Overload constructor
    }

    public override IGH_Goo Duplicate() => new GH_NonConformityIssue(DeepCopyHelper.DeepCopyJson(Value));

    // Represent the section result overview's contents in the Grasshopper data tree
    public override string ToString() => $"Non Conformity Issue ({Value?.Guid})";
    public override bool Read(GH_IReader reader) => false;
    public override bool Write(GH_IWriter writer) => true;

    /// <summary>
    /// Exposed under the name Id, but it returns Value.Guid, or Guid.Empty when Value is null.
    /// </summary>
    [GH_Tools.GHProperty()]
    public Guid Id {
        get {
            return Value?.Guid ?? Guid.Empty;
        }
    }
    [GH_Tools.GHProperty()]
    public string Description {
        get {
            // The text "Unknown" is returned when Value or its Description is null.
            return Value?.Description ?? "Unknown";
        }
    }
    [GH_Tools.GHProperty()]
    public NonConformitySeverity Severity {
        get {
            // A missing Value reads as Error severity, the same as a real error.
            return Value?.Severity ?? NonConformitySeverity.Error;
        }
    }
}
