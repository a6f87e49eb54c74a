using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using PrideZa.Api.RCS.Model;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo.RcsModels
{
    /// <summary>
    /// Grasshopper wrapper class for RcsProjectData.
    /// </summary>
    public class GH_RcsProjectData : GH_Goo<RcsProjectData>
    {
        /// <summary>
        /// Gets a value indicating whether the Value is not null.
        /// </summary>
        public override bool IsValid => Value != null;

        /// <summary>
        /// Gets the name of the type.
        /// </summary>
        public override string TypeName => "Rcs Project Data";

        /// <summary>
        /// Gets a description of the type.
        /// </summary>
        public override string TypeDescription => "Represents a Rcs Project Data";

        /// <summary>
        /// Initializes a new instance of the <see cref="GH_RcsProjectData" /> class.
        /// </summary>
        public GH_RcsProjectData() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GH_RcsProjectData" /> class.
        /// </summary>
        /// <param name="projectData">The project data.</param>
        public GH_RcsProjectData(RcsProjectData projectData) : base(projectData)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GH_RcsProjectData" /> class as a duplicate.
        /// </summary>
        /// <param name="projectData">The project data to duplicate.</param>
        public GH_RcsProjectData(GH_RcsProjectData projectData) : base(projectData)
        {
        }

        /// <summary>
        /// Creates a deep duplicate of this instance.
        /// </summary>
        /// <returns>
        /// A new instance of <see cref="GH_RcsProjectData"/> that is a duplicate of the original.
        /// </returns>
        public override IGH_Goo Duplicate()
        {
            // A JSON round trip is used, so the duplicate keeps no shared references with the
            // source data.
            return new GH_RcsProjectData(DeepCopyHelper.DeepCopyJson(Value));
        }

        /// <summary>
        /// Returns a string representation of the RCS Project Data.
        /// </summary>
        /// <returns>A string that combines "Rcs Project Data" with the project name.</returns>
        public override string ToString()
        {
            // String concatenation turns a null name into an empty string, so this never throws.
            return "Rcs Project Data (" + Value?.ProjectName + ")";
        }

        /// <summary>
        /// Read implementation.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            // Reading always fails, so project data is not restored from a saved document.
            return false;
        }

        /// <summary>
        /// Write implementation.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            // Reports success while storing nothing.
            return true;
        }

        /// <summary>
        /// Gets the name of the project.
        /// </summary>
        [GHProperty]
        public string ProjectName => Value?.ProjectName ?? "Unknown";

        /// <summary>
        /// Gets the date of creation for the RCS project data.
        /// </summary>
        [GHProperty]
        public DateTime DateOfCreate => Value?.DateOfCreate ?? DateTime.MinValue;

        /// <summary>
        /// Gets the description of the project data.
        /// </summary>
        [GHProperty]
        public string Description => Value?.Description ?? "Unknown";

        /// <summary>
        /// Gets the author of the RCS project data.
        /// </summary>
        [GHProperty]
        public string Author => Value?.Author ?? "Unknown";

        /// <summary>
        /// Gets the code associated with the RCS project.
        /// </summary>
        [GHProperty]
        public string Code => Value?.Code ?? "Unknown";

        /// <summary>
        /// Gets the project number.
        /// </summary>
        [GHProperty]
        public string ProjectNo => Value?.ProjectNo ?? "Unknown";

        /// <summary>
        /// Gets the type of bridge.
        /// </summary>
        [GHProperty]
        public string TypeBridge => Value?.TypeBridge ?? "Unknown";

        /// <summary>
        /// Gets the type of structure.
        /// </summary>
        [GHProperty]
        public string TypeOfStructure => Value?.TypeOfStructure ?? "Unknown";

        /// <summary>
        /// Gets a value indicating whether fire resistance is checked.
        /// </summary>
        [GHProperty]
        public bool FireResistanceCheck => Value?.FireResistanceCheck ?? false;
    }
}
