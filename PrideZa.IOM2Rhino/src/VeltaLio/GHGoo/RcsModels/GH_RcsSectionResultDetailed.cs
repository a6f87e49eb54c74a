/*
 * Wraps an RcsSectionResultDetailed as Grasshopper goo and exposes its Id, its section check
 * result and its non-conformity issues. The child objects come back as new
 * GH_SectionConcreteCheckResult and GH_NonConformityIssue wrappers, built on each read.
 */
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using PrideZa.Api.RCS.Model;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo.RcsModels
{
    public class GH_RcsSectionResultDetailed : GH_Goo<RcsSectionResultDetailed>
    {
        public override bool IsValid => Value != null;

        public override string TypeName => "Rcs Section Result Detailed";

        public override string TypeDescription => "Represents a Rcs Section Result Detailed";

        public GH_RcsSectionResultDetailed() : base()
        {
        }

        public GH_RcsSectionResultDetailed(RcsSectionResultDetailed ghRcsSectionResultDetailed) : base(ghRcsSectionResultDetailed)
        {
        }

        public GH_RcsSectionResultDetailed(GH_RcsSectionResultDetailed ghRcsSectionResultDetailed) : base(ghRcsSectionResultDetailed.Value)
        {
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_RcsSectionResultDetailed(DeepCopyHelper.DeepCopyJson(Value));
        }

        public override string ToString()
        {
            // A null Value prints "Rcs Section Result Detailed ()".
            return $"Rcs Section Result Detailed ({Value?.Id})";
        }

        public override bool Read(GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IWriter writer)
        {
            return true;
        }

        /// <summary>
        /// Falls back to 0, unlike the -1 used by the Rcs wrappers above, so 0 can mean either a
        /// missing Value or a real Id of 0.
        /// </summary>
        [GHProperty]
        public int Id => Value?.Id ?? 0;

        /// <summary>
        /// Null when either Value or Value.SectionResult is null, and otherwise a new wrapper on
        /// each read.
        /// </summary>
        [GHProperty]
        public GH_SectionConcreteCheckResult SectionResult => (Value?.SectionResult == null) ? null : new GH_SectionConcreteCheckResult(Value.SectionResult);

        /// <summary>
        /// Each read builds a new list. A result with two issues returns two new
        /// GH_NonConformityIssue wrappers every time, and edits to that list don't reach
        /// Value.Issues.
        /// </summary>
        [GHProperty]
        public List<GH_NonConformityIssue> Issues => Value?.Issues?.Select(i => new GH_NonConformityIssue(i)).ToList() ?? new List<GH_NonConformityIssue>();
    }
}
