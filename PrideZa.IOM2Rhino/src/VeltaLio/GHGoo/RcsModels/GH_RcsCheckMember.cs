using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using PrideZa.Api.RCS.Model;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo.RcsModels
{
    /// <summary>
    /// Grasshopper wrapper class for RcsCheckMember.
    /// </summary>
    public class GH_RcsCheckMember : GH_Goo<RcsCheckMember>
    {
        /// <summary>
        /// Gets a value indicating whether the Value is not null.
        /// </summary>
        public override bool IsValid => Value != null;

        /// <summary>
        /// Gets the name of the type.
        /// </summary>
        public override string TypeName => "Rcs Check Member";

        /// <summary>
        /// Gets a description of the type.
        /// </summary>
        public override string TypeDescription => "Represents a Rcs Check Member";

        /// <summary>
        /// Initializes a new instance of the <see cref="GH_RcsCheckMember" /> class.
        /// </summary>
        public GH_RcsCheckMember()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GH_RcsCheckMember" /> class.
        /// </summary>
        /// <param name="checkMember">The check member.</param>
        public GH_RcsCheckMember(RcsCheckMember checkMember)
            : base(checkMember)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GH_RcsCheckMember" /> class as a duplicate of another instance.
        /// </summary>
        /// <param name="ghCheckMember">The GH_RcsCheckMember instance to duplicate.</param>
        public GH_RcsCheckMember(GH_RcsCheckMember ghCheckMember)
            : base(ghCheckMember.Value)
        {
        }

        /// <summary>
        /// Creates a deep duplicate of this instance.
        /// </summary>
        /// <returns>
        /// A new instance of GH_RcsCheckMember that is a duplicate of the original.
        /// </returns>
        public override IGH_Goo Duplicate()
        {
            // The JSON round trip detaches the copy, so later edits to either member do not affect
            // the other.
            return new GH_RcsCheckMember(DeepCopyHelper.DeepCopyJson(Value));
        }

        /// <summary>
        /// Returns a string representation of the current Rcs Check Member object.
        /// </summary>
        /// <returns>A string representing the Rcs Check Member, including its ID.</returns>
        public override string ToString()
        {
            // With a null value the label keeps empty parentheses instead of throwing.
            return $"Rcs Check Member ({Value?.Id})";
        }

        /// <summary>
        /// Read implementation.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            // Reading always fails, so a check member is never restored from a saved document.
            return false;
        }

        /// <summary>
        /// Write implementation.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            // Reports success without writing anything, so saving never fails but stores no member
            // data.
            return true;
        }

        /// <summary>
        /// Gets the ID of the current Rcs Check Member.
        /// </summary>
        [GHProperty]
        public int Id => Value?.Id ?? -1;

        /// <summary>
        /// Gets the name of the Rcs Check Member.
        /// </summary>
        [GHProperty]
        public string Name => Value?.Name ?? "Unknown";
    }
}
