using PrideZa.Api.RCS.Model;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using VeltaLio.GHGoo.Tools;

// ReSharper disable once CheckNamespace
namespace VeltaLio.GHGoo.RcsModels
{
    /// <summary>
    /// Grasshopper wrapper class for RcsReinforcedCrossSection.
    /// </summary>
    public class GH_RcsReinforcedCrossSection : GH_Goo<RcsReinforcedCrossSection>
    {
        /// <summary>
        /// Gets a value indicating whether the Value is not null.
        /// </summary>
        public override bool IsValid => Value != null;

        /// <summary>
        /// Gets the name of the type.
        /// </summary>
        public override string TypeName => "Rcs Reinforced Cross Section";

        /// <summary>
        /// Gets a description of the type.
        /// </summary>
        public override string TypeDescription => "Represents a Rcs Reinforced Cross Section";

        /// <summary>
        /// Initializes a new instance of the <see cref="GH_RcsReinforcedCrossSection" /> class.
        /// </summary>
        public GH_RcsReinforcedCrossSection() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GH_RcsReinforcedCrossSection" /> class.
        /// </summary>
        /// <param name="css">The CSS.</param>
        public GH_RcsReinforcedCrossSection(RcsReinforcedCrossSection css) : base(css)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GH_RcsReinforcedCrossSection" /> class.
        /// </summary>
        /// <param name="ghProject">The GhProject.</param>
        public GH_RcsReinforcedCrossSection(GH_RcsReinforcedCrossSection ghProject) : base(ghProject.Value)
        {
        }

        /// <summary>
        /// Creates a deep duplicate of this instance.
        /// </summary>
        /// <returns>
        /// A new instance of GH_RcsReinforcedCrossSection that is a duplicate of this instance.
        /// </returns>
        public override IGH_Goo Duplicate()
        {
            // A JSON round trip detaches the copy from the source cross-section.
            return new GH_RcsReinforcedCrossSection(DeepCopyHelper.DeepCopyJson(Value));
        }

        /// <summary>
        /// Returns a string representation of the RCS reinforced cross-section.
        /// </summary>
        /// <returns>A string that contains the RCS reinforced cross-section's Id inside parentheses.</returns>
        public override string ToString()
        {
            // A null value gives an empty id in the label instead of throwing.
            return $"Rcs Reinforced Cross Section ({Value?.Id})";
        }

        /// <summary>
        /// Read implementation.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            // Reading always fails, so the cross-section is not restored from a saved document.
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
        /// Gets the unique identifier of the RCS model section.
        /// </summary>
        /// <value>The integer representing the section's unique identifier. Returns -1 if the value is not set.</value>
        [GHProperty]
        public int Id => Value?.Id ?? -1;
        
        /// <summary>
        /// Gets the name of the RCS model section.
        /// </summary>
        /// <value>
        /// The name of the RCS model section, or "Unknown" if the section object is null or the name is not set.
        /// </value>
        [GHProperty]
        public string Name => Value?.Name ?? "Unknown";
        
        /// <summary>
        /// Gets the identifier of the cross-section.
        /// </summary>
        [GHProperty]
        public int CrossSectionId => Value?.CrossSectionId ?? -1;
    }
}
