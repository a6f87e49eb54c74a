/*
 * Wraps an RCS section result overview for Grasshopper, exposing its section id and its overall
 * check items as wrapped objects. Duplicate wraps what DeepCopyHelper.DeepCopyJson returns for the
 * value, while the wrapper copy constructor shares the same value instance.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel.Concrete.CheckResult;
using PrideZa.Api.RCS.Model;
using VeltaLio.GHGoo.Tools;
using System.Collections.Generic;
using System.Linq;
using Rhino;

namespace VeltaLio.GHGoo.RcsModels
{
    public class GH_RcsSectionResultOverview : GH_Goo<RcsSectionResultOverview>
    {
        public override bool IsValid => Value != null;
        public override string TypeName => "Rcs Section Result Overview";
        public override string TypeDescription => "Represents a Rcs Section Result Overview";

        public GH_RcsSectionResultOverview() : base() { }
        public GH_RcsSectionResultOverview(RcsSectionResultOverview ghRcsSectionResultOverview) : base(ghRcsSectionResultOverview) { }
        public GH_RcsSectionResultOverview(GH_RcsSectionResultOverview ghRcsSectionResultOverview) : base(ghRcsSectionResultOverview.Value) { }

        public override IGH_Goo Duplicate() => new GH_RcsSectionResultOverview(DeepCopyHelper.DeepCopyJson(Value));

        /// <summary>
        /// The null-conditional leaves the brackets empty for a missing value, giving "Rcs Section
        /// Result Overview ()". Section 7 shows as "Rcs Section Result Overview (7)".
        /// </summary>
        public override string ToString() => $"Rcs Section Result Overview ({Value?.SectionId})";
        public override bool Read(GH_IO.Serialization.GH_IReader reader) => false;
        public override bool Write(GH_IO.Serialization.GH_IWriter writer) => true;

        #region GHProperty
        [GHProperty(false)]
        public int SectionId => Value?.SectionId ?? -1;

        [GHProperty(false)]
        public List<GH_ConcreteCheckResultOverallItem> OverallItems => Value?.OverallItems?.Select(i => new GH_ConcreteCheckResultOverallItem(i)).ToList() ?? new List<GH_ConcreteCheckResultOverallItem>();

        #endregion
    }

}
