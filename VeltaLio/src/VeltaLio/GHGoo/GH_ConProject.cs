/*
 * Wraps a ConProject for Grasshopper and exposes its id, its project data and its connections. The
 * connections come back as GH_ConConnection wrappers, and each one is given this project wrapper
 * as its owner.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VeltaLio.GHGoo;

public class GH_ConProject : GH_Goo<PrideZa.Api.Connection.Model.ConProject>
{
    public override bool IsValid => Value != null;

    public override string TypeName => "Connection Project";

    public override string TypeDescription => "Represents a Connection Project";
    public GH_ConProject() : base() { }
    public GH_ConProject(PrideZa.Api.Connection.Model.ConProject Project) : base(Project) { }
    public GH_ConProject(GH_ConProject ghProject) : base(ghProject.Value) { }
    public override IGH_Goo Duplicate() => new GH_ConProject(VeltaLio.GHGoo.Tools.DeepCopyHelper.DeepCopyJson(Value));
    /// <summary>
    /// With no value the id is blank, giving Connection Project ().
    /// </summary>
    public override string ToString() => $"Connection Project ({Value?.ProjectId})";
    public override bool Read(GH_IO.Serialization.GH_IReader reader) => false;
    public override bool Write(GH_IO.Serialization.GH_IWriter writer) => true;
    [GHProperty(false, "")]
    public Guid ProjectId { get => Value?.ProjectId ?? Guid.Empty; }
    [GHProperty(true, "")]
    public PrideZa.Api.Connection.Model.ConProjectData ProjectInfo { get => Value?.ProjectInfo; set { if (Value != null) Value.ProjectInfo = value; } }
    [GHProperty(false, "")]
    public List<GH_ConConnection> Connections
    {
        // A new list is built on every read, so adding to or removing from it does not change
        // Value.Connections. A null project or a null connection list yields an empty list.
        get => Value?.Connections?.Select(c => ToGhConnection(c)).ToList() ?? new List<GH_ConConnection>();
    }
    private GH_ConConnection ToGhConnection(PrideZa.Api.Connection.Model.ConConnection c) => new GH_ConConnection(c, this);
}
