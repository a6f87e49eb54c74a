using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.Api.RCS.Model;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo.RcsModels
{
    /// <summary>
    /// RCS Project wrapper.
    /// </summary>
    public class GH_RcsProject : GH_Goo<RcsProject>
    {
        /// <summary>
        /// Gets a value indicating whether the Value is not null.
        /// </summary>
        public override bool IsValid => Value != null;

        /// <summary>
        /// Gets the name of the type.
        /// </summary>
        public override string TypeName => "Rcs Project";

        /// <summary>
        /// Gets a description of the type.
        /// </summary>
        public override string TypeDescription => "Represents a Rcs Project";

        /// <summary>
        /// Initializes a new instance of the <see cref="GH_RcsProject" /> class.
        /// </summary>
        public GH_RcsProject()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GH_RcsProject" /> class.
        /// </summary>
        /// <param name="Project">The value.</param>
        public GH_RcsProject(RcsProject Project)
            : base(Project)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GH_RcsProject" /> class.
        /// </summary>
        /// <param name="ghProject">The GhProject.</param>
        public GH_RcsProject(GH_RcsProject ghProject)
            : base(ghProject.Value)
        {
        }

        /// <summary>
        /// Creates a deep duplicate of this instance.
        /// </summary>
        /// <returns>A new instance of <see cref="GH_RcsProject"/> that is a duplicate of this instance.</returns>
        public override IGH_Goo Duplicate()
        {
            // The project is copied through JSON so the duplicate's sections and members are
            // independent of the source.
            return new GH_RcsProject(DeepCopyHelper.DeepCopyJson(Value));
        }

        /// <summary>
        /// Returns a string representation of the RCS project containing its project ID.
        /// </summary>
        /// <returns>
        /// A string representation of the RCS project with its ID.
        /// </returns>
        public override string ToString()
        {
            // A null project gives "Rcs Project ()" rather than an exception.
            return $"Rcs Project ({Value?.ProjectId})";
        }

        /// <summary>
        /// Read implementation.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            // Reading always fails, so projects do not survive saving and reopening a document.
            return false;
        }

        /// <summary>
        /// Write implementation.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            // Reports success while writing nothing, so document saves go on without project data.
            return true;
        }

        /// <summary>
        /// Gets the Guid identifier of the RCS project.
        /// </summary>
        [GHProperty(readOnly: false)]
        public Guid ProjectId => Value?.ProjectId ?? Guid.Empty;

        /// <summary>
        /// Gets or sets the project metadata associated with this RCS project.
        /// </summary>
        /// <value>
        /// The project metadata as a <see cref="GH_RcsProjectData"/> object.
        /// </value>
        [GHProperty(readOnly: false)]
        public GH_RcsProjectData ProjectData
        {
            // Each get wraps the same data object, so edits made through the wrapper reach this
            // project.
            get => (Value?.ProjectData == null) ? null : new GH_RcsProjectData(Value.ProjectData);
            // The setter is ignored when either the project or the new data is null, and it stores
            // the wrapped object without copying it.
            set { if (Value != null && value != null) Value.ProjectData = value.Value; }
        }

        /// <summary>
        /// Gets the list of cross-sections associated with this RCS project.
        /// </summary>
        [GHProperty(readOnly: false)]
        public List<GH_RcsSection> Sections => Value?.Sections?.Select(s => new GH_RcsSection(s)).ToList() ?? new List<GH_RcsSection>();
        
        /// <summary>
        /// Gets the list of members associated with this project.
        /// </summary>
        [GHProperty(readOnly: false)]
        public List<GH_RcsCheckMember> CheckMembers => Value?.CheckMembers?.Select(c => new GH_RcsCheckMember(c)).ToList() ?? new List<GH_RcsCheckMember>();
        
        /// <summary>
        /// Gets the list of reinforced cross-sections in the project.
        /// </summary>
        [GHProperty(readOnly: false)]
        public List<GH_RcsReinforcedCrossSection> ReinforcedCrossSections => Value?.ReinforcedCrossSections?.Select(c => new GH_RcsReinforcedCrossSection(c)).ToList() ?? new List<GH_RcsReinforcedCrossSection>();
    }
}
