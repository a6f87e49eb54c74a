/*
 * Wraps a ConOperationCommonProperties for Grasshopper, exposing the weld material, plate material
 * and bolt assembly ids as properties that read and write the wrapped object directly. Each getter
 * returns -1 when no value is wrapped, and each setter needs a non-null Value.
 */
using Grasshopper.Kernel.Types;
using PrideZa.ConnectionApi.Model;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo;

public class GH_ConOperationCommonProperties : GH_Goo<ConOperationCommonProperties>
{
    [GHProperty(true, "")]
    public int WeldMaterialId
    {
        get { return Value?.WeldMaterialId ?? -1; }
        // Setters write through Value with no null check, so they throw on a wrapper made by the
        // parameterless constructor.
        set { Value.WeldMaterialId = value; }
    }

    [GHProperty(true, "")]
    public int PlateMaterialId
    {
        get { return Value?.PlateMaterialId ?? -1; }
        set { Value.PlateMaterialId = value; }
    }

    [GHProperty(true, "")]
    public int BoltAssemblyId
    {
        get { return Value?.BoltAssemblyId ?? -1; }
        set { Value.BoltAssemblyId = value; }
    }

    public GH_ConOperationCommonProperties() : base() { }

    public GH_ConOperationCommonProperties(ConOperationCommonProperties conOperationCommonProperties) : base(conOperationCommonProperties) { }

    public GH_ConOperationCommonProperties(GH_ConOperationCommonProperties conOperationCommonProperties) : base(conOperationCommonProperties.Value) { }

    public override bool IsValid => Value != null;
    public override string TypeDescription => "Connection Operation Common Properties";
    public override string TypeName => "Connection Operation Common Properties";

    public override string ToString()
    {
        // An empty wrapper prints the literal text Null, where GH_ConOperation prints an empty
        // string.
        return Value?.ToString() ?? "Null";
    }

    public override IGH_Goo Duplicate()
    {
        // The duplicate holds the object returned by DeepCopyHelper.DeepCopyJson(Value) instead of
        // Value itself.
        return new GH_ConOperationCommonProperties(DeepCopyHelper.DeepCopyJson(Value));
    }

    public override bool Read(GH_IO.Serialization.GH_IReader reader)
    {
        return false;
    }

    public override bool Write(GH_IO.Serialization.GH_IWriter writer)
    {
        return true;
    }
}
