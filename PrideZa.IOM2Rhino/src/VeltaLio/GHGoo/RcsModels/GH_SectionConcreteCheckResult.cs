/*
 * Wraps a section concrete check result for Grasshopper, exposing its section id and its extreme
 * results as wrapped check results. A missing value gives section id 0 and an empty list. The list
 * and its wrappers are rebuilt from the value on every read, so changes made to a returned list
 * are not kept.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel.Concrete.CheckResult;
using VeltaLio.GHGoo.Tools;
using System.Collections.Generic;
using System.Linq;

namespace VeltaLio.GHGoo.RcsModels
{
    public class GH_SectionConcreteCheckResult : GH_Goo<SectionConcreteCheckResult>
    {
        public override bool IsValid => Value != null;
        public override string TypeName => "Section Concrete Check Result";
        public override string TypeDescription => "Represents a Section Concrete Check Result";

        public GH_SectionConcreteCheckResult() : base() { }
        public GH_SectionConcreteCheckResult(SectionConcreteCheckResult ghRcsSectionResultDetailed) : base(ghRcsSectionResultDetailed) { }
        public GH_SectionConcreteCheckResult(GH_SectionConcreteCheckResult ghRcsSectionResultDetailed) : base(ghRcsSectionResultDetailed.Value) { }

        public override IGH_Goo Duplicate() => new GH_SectionConcreteCheckResult(DeepCopyHelper.DeepCopyJson(Value));

        /// <summary>
        /// Shows the section id in brackets, as in "Section Concrete Check Result (4)", or empty
        /// brackets when no value is held.
        /// </summary>
        public override string ToString() => $"Section Concrete Check Result ({Value?.SectionId})";
        public override bool Read(GH_IO.Serialization.GH_IReader reader) => false;
        public override bool Write(GH_IO.Serialization.GH_IWriter writer) => true;

        #region GHProperty
        [GHProperty(false)]
        public int SectionId => Value?.SectionId ?? 0;

        [GHProperty(false)]
        public List<GH_ConcreteCheckResults> ExtremeResults => Value?.ExtremeResults?.Select(i => new GH_ConcreteCheckResults(i)).ToList() ?? new List<GH_ConcreteCheckResults>();

        #endregion
    }
}
