/*
 * Wraps a ConOperation so it can travel through Grasshopper wires, exposing its Id, Name, IsActive
 * and IsImported as read/write properties that forward straight to the wrapped object. Getters
 * tolerate an empty wrapper by returning -1, null or false, while setters write through Value and
 * so need it to be non-null.
 */
using Grasshopper.Kernel.Types;
using PrideZa.Api.Connection.Model;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo;

public class GH_ConOperation : GH_Goo<ConOperation>
{
    [GHProperty(true, "")]
    public int Id
    {
        get { return Value?.Id ?? -1; }
        // The setter dereferences Value without a check, so assigning on a wrapper built by the
        // default constructor throws NullReferenceException.
        set { Value.Id = value; }
    }

    [GHProperty(true, "")]
    public string Name
    {
        get { return Value?.Name; }
        set { Value.Name = value; }
    }

    [GHProperty(true, "")]
    public bool IsActive
    {
        get { return Value?.IsActive ?? false; }
        set { Value.IsActive = value; }
    }

    [GHProperty(true, "")]
    public bool IsImported
    {
        get { return Value?.IsImported ?? false; }
        set { Value.IsImported = value; }
    }

    public GH_ConOperation() : base() { }

    public GH_ConOperation(ConOperation conOperation) : base(conOperation) { }

    public GH_ConOperation(GH_ConOperation conOperation) : base(conOperation.Value) { }

    public override bool IsValid => Value != null;
    public override string TypeDescription => "Connection Operation";
    public override string TypeName => "Connection Operation";

    public override string ToString()
    {
        return Value?.ToString() ?? string.Empty;
    }

    public override IGH_Goo Duplicate()
    {
        // The duplicate wraps whatever DeepCopyHelper.DeepCopyJson returns for Value, not Value
        // itself.
        return new GH_ConOperation(DeepCopyHelper.DeepCopyJson(Value));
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
