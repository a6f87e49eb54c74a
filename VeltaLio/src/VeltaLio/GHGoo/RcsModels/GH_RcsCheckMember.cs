using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using PrideZa.Api.RCS.Model;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo.RcsModels;
/// <summary>
/// Represents a Goo class for a Rcs Check Member
/// </summary>
public class GH_RcsCheckMember : GH_Goo<RcsCheckMember> {
    public override bool IsValid => Value != null;
    public override string TypeName => "Rcs Check Member";
    public override string TypeDescription => "Represents a Rcs Check Member";
    public GH_RcsCheckMember() {
        // Default constructor
    }
    public GH_RcsCheckMember(RcsCheckMember checkMember) : base(checkMember) {
        // Overload constructor
    }
    public GH_RcsCheckMember(GH_RcsCheckMember ghCheckMember) : base(ghCheckMember.Value) {
        // Overload constructor
    }

    public override IGH_Goo Duplicate() => new GH_RcsCheckMember(DeepCopyHelper.DeepCopyJson(Value));

    // Represent the section result overview's contents in the Grasshopper data tree
    public override string ToString() => $"Rcs Check Member ({Value?.Id})";
    public override bool Read(GH_IReader reader) => false;
    public override bool Write(GH_IWriter writer) => true;

    [GH_Tools.GHProperty()]
    public int Id {
        get {
            return Value?.Id ?? -1;
        }
    }

    [GH_Tools.GHProperty()]
    public string Name {
        get {
            return Value?.Name ?? "Unknown";
        }
    }
}
