/*
 * Wraps a ConProject as Grasshopper goo and exposes its id, project data and connections as
 * properties. The getters tolerate a null Value and return Guid.Empty, null or an empty list. The
 * ProjectInfo setter does nothing when there is no Value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using PrideZa.Api.Connection.Model;
using RenviVel.Grasshopper.GHGoo.GHProperties;
using VeltaLio.GHGoo;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo
{
    /// <summary>
    /// Wrrapper for ConProject.
    /// </summary>
    public class GH_ConProject : GH_Goo<ConProject>
    {
        public override bool IsValid => this.Value != null;

        public override string TypeName => "Connection Project";

        public override string TypeDescription => "Represents a Connection Project";

        public GH_ConProject()
        {
        }

        public GH_ConProject(ConProject Project) : base(Project)
        {
        }

        public GH_ConProject(GH_ConProject ghProject) : base(ghProject.Value)
        {
        }

        public override IGH_Goo Duplicate() => new GH_ConProject(DeepCopyHelper.DeepCopyJson(Value));

        public override string ToString() => $"Connection Project ({Value?.ProjectId})";

        public override bool Read(GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IWriter writer)
        {
            return true;
        }

        [GHProperty(false, "")]
        public Guid ProjectId
        {
            get
            {
                // Guid.Empty stands for a missing project. With a null Value, ToString then shows
                // empty parentheses, as in "Connection Project ()".
                return Value?.ProjectId ?? Guid.Empty;
            }
        }

        [GHProperty(true, "")]
        public ConProjectData ProjectInfo
        {
            get
            {
                return Value?.ProjectInfo;
            }
            set
            {
                if (Value != null)
                {
                    Value.ProjectInfo = value;
                }
            }
        }

        [GHProperty(false, "")]
        public List<GH_ConConnection> Connections
        {
            get
            {
                // Builds a fresh list of new GH_ConConnection wrappers on every read, each one
                // given this project wrapper. Adding or removing items in the returned list leaves
                // Value.Connections unchanged. A null Value or null Connections gives an empty
                // list rather than null.
                return Value?.Connections?.Select(c => new GH_ConConnection(c, this)).ToList() ?? new List<GH_ConConnection>();
            }
        }
    }
}
