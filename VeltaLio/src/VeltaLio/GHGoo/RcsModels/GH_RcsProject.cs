/*
 * Wraps an RcsProject as Grasshopper goo so it can travel between components. Its id, project data
 * and child collections are read through properties that build new goo wrappers on each get.
 * Sections, check members and reinforced cross sections each become a new list of their own
 * wrapper type. ProjectData is the only property that can also write into the wrapped project.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PrideZa.Api.RCS.Model;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo.RcsModels
{
    public class GH_RcsProject : GH_Goo<RcsProject>
    {
        public override bool IsValid
        {
            get
            {
                return Value != null;
            }
        }
       
        public override string TypeName
        {
            get
            {
                return "Rcs Project";
            }
        }

        public override string TypeDescription
        {
            get { return "Represents a Rcs Project"; }
        }

        public GH_RcsProject() : base() { }

        public GH_RcsProject(RcsProject Project) : base(Project){ }
        
        /// <summary>
        /// Wraps the same RcsProject instance as ghProject, so a change made through one wrapper
        /// shows in the other; Duplicate instead wraps what DeepCopyHelper.DeepCopyJson returns.
        /// </summary>
        public GH_RcsProject(GH_RcsProject ghProject) : base(ghProject.Value) { }

        public override IGH_Goo Duplicate() => new GH_RcsProject(DeepCopyHelper.DeepCopyJson<RcsProject>(Value));

        /// <summary>
        /// With no project wrapped, the interpolated id is empty and the text reads "Rcs Project
        /// ()".
        /// </summary>
        public override string ToString() => $"Rcs Project ({Value?.ProjectId})";

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }

        [GHProperty(false)]
        public Guid ProjectId
        {
            get { return Value?.ProjectId ?? Guid.Empty; }
        }

        [GHProperty(true)]
        public GH_RcsProjectData ProjectData
        {
            get { return Value?.ProjectData != null ? new GH_RcsProjectData(Value.ProjectData) : null; }
            // Does nothing when either this wrapper or the incoming one holds nothing. Otherwise
            // it replaces ProjectData on the wrapped project object itself, so every wrapper
            // sharing that instance sees the new data.
            set { if (Value != null && value != null) Value.ProjectData = value.Value; }
        }

        [GHProperty(false)]
        public List<GH_RcsSection> Sections
        {
            // A new list is built on each get and is empty when there is no project or no
            // sections, so adding to or removing from it never changes the model. The items still
            // wrap the model's own section objects.
            get { return (Value?.Sections?.Select(s => new GH_RcsSection(s)))?.ToList() ?? new List<GH_RcsSection>(); }
        }

        [GHProperty(false)]
        public List<GH_RcsCheckMember> CheckMembers
        {
            get { return (Value?.CheckMembers?.Select(c => new GH_RcsCheckMember(c)))?.ToList() ?? new List<GH_RcsCheckMember>(); }
        }

        [GHProperty(false)]
        public List<GH_RcsReinforcedCrossSection> ReinforcedCrossSections
        {
            get { return (Value?.ReinforcedCrossSections?.Select(c => new GH_RcsReinforcedCrossSection(c)))?.ToList() ?? new List<GH_RcsReinforcedCrossSection>(); }
        }     
    }
}
