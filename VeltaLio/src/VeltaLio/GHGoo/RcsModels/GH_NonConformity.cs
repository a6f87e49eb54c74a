/*
 * Wraps a NonConformity and exposes its Guid and severity. Each property falls back to a fixed
 * value when Value is missing. ToString shows the Guid in brackets. Duplicate builds the new
 * wrapper from DeepCopyHelper.DeepCopyJson(Value).
 */
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using System;
using VeltaLio.GHGoo.Tools;
using SyneLin.OpenModel.Message;

namespace VeltaLio.GHGoo.RcsModels;
/// <summary>
/// Represents a Goo class for a Non Conformity
/// </summary>
public class GH_NonConformity : GH_Goo<NonConformity> {
    public override bool IsValid => Value != null;
    public override string TypeName => "Non Conformity";
    public override string TypeDescription => "Represents a Non Conformity";
    public GH_NonConformity() {
        // Default constructor
    }
    public GH_NonConformity(NonConformity ghRcsSectionResultDetailed) : base(ghRcsSectionResultDetailed) {
        // Overload constructor
    }
    public GH_NonConformity(GH_NonConformity ghRcsSectionResultDetailed) : base(ghRcsSectionResultDetailed.Value) {
        // Overload constructor
    }

    public override IGH_Goo Duplicate() => new GH_NonConformity(DeepCopyHelper.DeepCopyJson(Value));

    // Represent the section result detailed's contents in the Grasshopper data tree
    public override string ToString() => $"Non Conformity ({Value?.Guid})";
    public override bool Read(GH_IReader reader) => false;
    public override bool Write(GH_IWriter writer) => true;

    [GH_Tools.GHProperty()]
    public Guid Guid {
        get {
            // Guid.Empty stands for a missing Value.
            return Value?.Guid ?? Guid.Empty;
        }
    }
    [GH_Tools.GHProperty()]
    public NonConformitySeverity Severity {
        get {
            // A missing Value reads as Error severity, exactly as a real error would.
            return Value?.Severity ?? NonConformitySeverity.Error;
        }
    }
}
