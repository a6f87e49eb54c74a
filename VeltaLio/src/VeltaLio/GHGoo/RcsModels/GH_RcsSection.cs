/*
 * Wraps an RcsSection as Grasshopper goo, exposing its identifiers and descriptive text as
 * read-only properties. Missing numbers read as -1 and missing text as "Unknown". The copy
 * constructor shares the wrapped section, while Duplicate wraps a copy from DeepCopyHelper.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PrideZa.Api.RCS.Model;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo.RcsModels
{
    public class GH_RcsSection : GH_Goo<RcsSection>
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
                return "Rcs Section";
            }
        }

        public override string TypeDescription
        {
            get { return "Represents a Rcs Section"; }
        }

        public GH_RcsSection() : base() { }

        public GH_RcsSection(RcsSection section) : base(section) { }

        /// <summary>
        /// Shares ghSection's RcsSection instance, so the two wrappers change together.
        /// </summary>
        public GH_RcsSection(GH_RcsSection ghSection) : base(ghSection.Value) { }

        public override IGH_Goo Duplicate() => new GH_RcsSection(DeepCopyHelper.DeepCopyJson<RcsSection>(Value));

        public override string ToString() => $"Rcs Section ({Value?.Id})";

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
             
        [GHProperty(false)]
        public int Id
        {
            get { return Value?.Id ?? -1; }
        }

        [GHProperty(false)]
        public string Name
        {
            // "Unknown" replaces a null name or an empty wrapper, the same as Description below.
            get { return Value?.Name ?? "Unknown"; }
        }

        [GHProperty(false)]
        public string Description
        {
            get { return Value?.Description ?? "Unknown"; }
        }

        [GHProperty(false)]
        public int? CheckMemberId
        {
            // Although typed int?, this never returns null: a missing wrapper and a missing check
            // member id both become -1, so callers test for -1, not HasValue.
            get { return Value?.CheckMemberId ?? -1; }
        }

        [GHProperty(false)]
        public int? RCSId
        {
            // Follows the same rule as CheckMemberId: -1, never null, when there is nothing to
            // report.
            get { return Value?.RCSId ?? -1; }
        }
    }
}
