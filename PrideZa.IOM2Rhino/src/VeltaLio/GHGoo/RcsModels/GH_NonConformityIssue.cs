/*
 * Wraps a NonConformityIssue as Grasshopper goo, and GH_RcsSectionResultDetailed builds one of
 * these for each entry in its Issues list. Its properties expose the issue's Guid, Description and
 * Severity, each with a fallback when Value is null.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Message;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo.RcsModels
{
    public class GH_NonConformityIssue : GH_Goo<NonConformityIssue>
    {
        public override bool IsValid => Value != null;

        public override string TypeName => "Non Conformity Issue";

        public override string TypeDescription => "Represents a Non Conformity Issue";

        public GH_NonConformityIssue() : base()
        {
        }

        public GH_NonConformityIssue(NonConformityIssue ghRcsSectionResultOverview) : base(ghRcsSectionResultOverview)
        {
        }

        public GH_NonConformityIssue(GH_NonConformityIssue ghRcsSectionResultOverview) : base(ghRcsSectionResultOverview.Value)
        {
        }

        /// <summary>
        /// Goes through DeepCopyHelper.DeepCopyJson instead of the copy constructor, which would
        /// pass the same Value along.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new GH_NonConformityIssue(DeepCopyHelper.DeepCopyJson(Value));
        }

        public override string ToString()
        {
            return $"Non Conformity Issue ({Value?.Guid})";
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
        /// Exposed under the name Id but read from Value.Guid, so it matches the Guid shown by
        /// ToString.
        /// </summary>
        [GHProperty]
        public Guid Id => Value?.Guid ?? Guid.Empty;

        /// <summary>
        /// Yields "Unknown" when either Value or its Description is null.
        /// </summary>
        [GHProperty]
        public string Description => Value?.Description ?? "Unknown";
        
        [GHProperty]
        public NonConformitySeverity Severity => Value?.Severity ?? default(NonConformitySeverity);
    }
}
