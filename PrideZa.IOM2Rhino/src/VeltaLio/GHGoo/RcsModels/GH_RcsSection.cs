using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using PrideZa.Api.RCS.Model;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo.RcsModels
{
    /// <summary>
    /// Grasshopper wrapper class for RcsSection.
    /// </summary>
    public class GH_RcsSection : GH_Goo<RcsSection>
    {
        /// <summary>
        /// Gets a value indicating whether the Value is not null.
        /// </summary>
        public override bool IsValid => Value != null;

        /// <summary>
        /// Gets the name of the type.
        /// </summary>
        public override string TypeName => "Rcs Section";

        /// <summary>
        /// Gets a description of the type.
        /// </summary>
        public override string TypeDescription => "Represents a Rcs Section";

        /// <summary>
        /// Initializes a new instance of the <see cref="GH_RcsSection" /> class.
        /// </summary>
        public GH_RcsSection()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GH_RcsSection" /> class.
        /// </summary>
        /// <param name="section">The section.</param>
        public GH_RcsSection(RcsSection section)
            : base(section)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GH_RcsSection" /> class.
        /// </summary>
        /// <param name="ghSection">The GH_RcsSection instance to duplicate.</param>
        public GH_RcsSection(GH_RcsSection ghSection)
            : base(ghSection.Value)
        {
        }

        /// <summary>
        /// Creates a deep duplicate of this RcsSection.
        /// </summary>
        /// <returns>A new instance of GH_RcsSection that is a duplicate of this instance.</returns>
        public override IGH_Goo Duplicate()
        {
            // The section is copied through JSON, so the duplicate can be edited without touching
            // project data.
            return new GH_RcsSection(DeepCopyHelper.DeepCopyJson(Value));
        }

        /// <summary>
        /// Returns a string representation of the current Rcs Section.
        /// </summary>
        /// <returns>A string in the format "Rcs Section (Id)", where Id is the section's unique identifier.</returns>
        public override string ToString()
        {
            // A null section yields an empty id in the label rather than an exception.
            return $"Rcs Section ({Value?.Id})";
        }

        /// <summary>
        /// Read implementation.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            // Reading always fails, so sections are lost when a document is reopened.
            return false;
        }

        /// <summary>
        /// Write implementation.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            // Reports success while writing nothing.
            return true;
        }

        /// <summary>
        /// Gets the ID of the section.
        /// </summary>
        [GHProperty]
        public int Id => Value?.Id ?? -1;

        /// <summary>
        /// Gets the name of the section.
        /// </summary>
        [GHProperty]
        public string Name => Value?.Name ?? "Unknown";

        /// <summary>
        /// Gets the description of the section.
        /// </summary>
        /// <remarks>
        /// This property retrieves the value of the Description property from the Value object.
        /// If the Value object or its Description property is null, it returns "Unknown" as the description.
        /// </remarks>
        [GHProperty]
        public string Description => Value?.Description ?? "Unknown";

        /// <summary>
        /// Gets the unique identifier of the check member.
        /// </summary>
        /// <value>The numeric identifier of the check member.</value>
        [GHProperty]
        public int? CheckMemberId => Value?.CheckMemberId ?? -1;

        /// <summary>
        /// Gets the id of the RCS model to which the section belongs.
        /// </summary>
        /// <remarks>
        /// This property retrieves the "RCSId" property of the underlying section.
        /// If the underlying section or its id is null, -1 is returned.
        /// </remarks>
        [GHProperty]
        public int? RCSId => Value?.RCSId ?? -1;
    }
}
