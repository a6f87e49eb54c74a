/*
 * Wraps an RcsSectionResultDetailed as Grasshopper goo. It exposes the id, the section's check
 * result as a GH_SectionConcreteCheckResult, and the non-conformity issues as
 * GH_NonConformityIssue wrappers. Each get builds new wrappers around the model's own objects.
 */
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PrideZa.Api.RCS.Model;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo.RcsModels
{
    public class GH_RcsSectionResultDetailed : GH_Goo<RcsSectionResultDetailed>
    {
        public override bool IsValid
        {
            get { return Value != null; }
        }

        public override string TypeName
        {
            get { return "Rcs Section Result Detailed"; }
        }

        public override string TypeDescription
        {
            get { return "Represents a Rcs Section Result Detailed"; }
        }

        public GH_RcsSectionResultDetailed() : base() { }

        public GH_RcsSectionResultDetailed(RcsSectionResultDetailed ghRcsSectionResultDetailed) : base(ghRcsSectionResultDetailed) { }

        /// <summary>
        /// Shares the wrapped result object with the given goo instead of copying it.
        /// </summary>
        public GH_RcsSectionResultDetailed(GH_RcsSectionResultDetailed ghRcsSectionResultDetailed) : base(ghRcsSectionResultDetailed.Value) { }

        public override IGH_Goo Duplicate() => new GH_RcsSectionResultDetailed(DeepCopyHelper.DeepCopyJson<RcsSectionResultDetailed>(Value));

        public override string ToString() => $"Rcs Section Result Detailed ({Value?.Id})";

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
            // Falls back to 0, not the -1 used by the section wrappers, so 0 here can mean either
            // "no result wrapped" or a real id of 0.
            get { return Value?.Id ?? 0; }
        }

        [GHProperty(false)]
        public GH_SectionConcreteCheckResult SectionResult
        {
            // Yields null when there is no result or no section result, unlike Issues below, which
            // yields an empty list; downstream code must handle both shapes.
            get { return Value?.SectionResult != null ? new GH_SectionConcreteCheckResult(Value.SectionResult) : null; }
        }

        [GHProperty(false)]
        public List<GH_NonConformityIssue> Issues
        {
            // Always a new list, empty when the result or its issue collection is null.
            get { return (Value?.Issues?.Select(i => new GH_NonConformityIssue(i)))?.ToList() ?? new List<GH_NonConformityIssue>(); }
        }
    }
}
