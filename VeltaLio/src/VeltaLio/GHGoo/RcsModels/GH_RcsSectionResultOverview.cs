/*
 * Wraps an RcsSectionResultOverview as Grasshopper goo, exposing the section id and the overall
 * check items. Each overall item is returned as a new GH_ConcreteCheckResultOverallItem wrapper on
 * every get. An empty wrapper gives -1 for the id and an empty item list, never null.
 */
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PrideZa.Api.RCS.Model;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo.RcsModels
{
    /// <summary>
    /// A class that represents a Grasshopper Goo RcsSectionResultOverview.
    /// </summary>
    public class GH_RcsSectionResultOverview : GH_Goo<RcsSectionResultOverview>
    {
        public override bool IsValid
        {
            get { return Value != null; }
        }

        public override string TypeName
        {
            get { return "Rcs Section Result Overview"; }
        }

        public override string TypeDescription
        {
            get { return "Represents a Rcs Section Result Overview"; }
        }

        public GH_RcsSectionResultOverview() : base() { }

        public GH_RcsSectionResultOverview(RcsSectionResultOverview ghRcsSectionResultOverview) : base(ghRcsSectionResultOverview) { }

        /// <summary>
        /// Shares the wrapped overview object with the given goo; Duplicate is the way to get an
        /// independent one.
        /// </summary>
        public GH_RcsSectionResultOverview(GH_RcsSectionResultOverview ghRcsSectionResultOverview) : base(ghRcsSectionResultOverview.Value) { }

        public override IGH_Goo Duplicate() => new GH_RcsSectionResultOverview(DeepCopyHelper.DeepCopyJson<RcsSectionResultOverview>(Value));

        /// <summary>
        /// An empty wrapper prints "Rcs Section Result Overview ()".
        /// </summary>
        public override string ToString() => $"Rcs Section Result Overview ({Value?.SectionId})";

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }



        [GHProperty(false)]
        public int SectionId
        {
            // -1 marks a missing overview, in contrast to the 0 fallback of
            // GH_SectionConcreteCheckResult.SectionId.
            get { return Value?.SectionId ?? -1; }
        }

        [GHProperty(false)]
        public List<GH_ConcreteCheckResultOverallItem> OverallItems
        {
            // Rebuilt on each get; changes to the returned list do not reach OverallItems on the
            // model.
            get { return (Value?.OverallItems?.Select(i => new GH_ConcreteCheckResultOverallItem(i)))?.ToList() ?? new List<GH_ConcreteCheckResultOverallItem>(); }
        }
        
    }
}
