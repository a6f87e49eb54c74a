/*
 * Wraps an OpenModel SectionConcreteCheckResult as Grasshopper goo, exposing its section id and
 * its extreme results. The extreme results are returned as new GH_ConcreteCheckResults wrappers
 * built on each get. This type is also what GH_RcsSectionResultDetailed.SectionResult hands out.
 */
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel.Concrete.CheckResult;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo.RcsModels
{
    /// <summary>
    /// A class that represents a Grasshopper Goo SectionConcreteCheckResult.
    /// </summary>
    public class GH_SectionConcreteCheckResult : GH_Goo<SectionConcreteCheckResult>
    {
        public override bool IsValid
        {
            get { return Value != null; }
        }

        public override string TypeName
        {
            get { return "Section Concrete Check Result"; }
        }

        public override string TypeDescription
        {
            get { return "Represents a Section Concrete Check Result"; }
        }

        public GH_SectionConcreteCheckResult() : base() { }

        public GH_SectionConcreteCheckResult(SectionConcreteCheckResult ghRcsSectionResultDetailed) : base(ghRcsSectionResultDetailed) { }

        /// <summary>
        /// Shares the wrapped check result with the given goo rather than copying it.
        /// </summary>
        public GH_SectionConcreteCheckResult(GH_SectionConcreteCheckResult ghRcsSectionResultDetailed) : base(ghRcsSectionResultDetailed.Value) { }

        public override IGH_Goo Duplicate() => new GH_SectionConcreteCheckResult(DeepCopyHelper.DeepCopyJson<SectionConcreteCheckResult>(Value));

        /// <summary>
        /// An empty wrapper prints "Section Concrete Check Result ()".
        /// </summary>
        public override string ToString() => $"Section Concrete Check Result ({Value?.SectionId})";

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
            // Falls back to 0, while GH_RcsSectionResultOverview uses -1 for the same
            // missing-section case; match on the right sentinel when joining the two.
            get { return Value?.SectionId ?? 0; }
        }

        [GHProperty(false)]
        public List<GH_ConcreteCheckResults> ExtremeResults
        {
            // Always a list, empty when there is no result or no extreme results, and never shared
            // with the model.
            get { return (Value?.ExtremeResults?.Select(i => new GH_ConcreteCheckResults(i)))?.ToList() ?? new List<GH_ConcreteCheckResults>(); }
        }       
    }
}
