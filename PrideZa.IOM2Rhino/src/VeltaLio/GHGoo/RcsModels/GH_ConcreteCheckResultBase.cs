/*
 * Wraps one ConcreteCheckResultBase, the per-check entry listed by GH_ConcreteCheckResult. Its
 * properties expose the internal forces, non-conformities, outcome and check values. Each property
 * tolerates a null Value, and Duplicate copies the value by a JSON round trip.
 */
using System.Collections.Generic;
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel.Concrete.CheckResult;
using VeltaLio.GHGoo.Tools;
using SyneLin.OpenModel.Message;

namespace VeltaLio.GHGoo.RcsModels
{
    public class GH_ConcreteCheckResultBase : GH_Goo<ConcreteCheckResultBase>
    {
        public override bool IsValid => Value != null;
        public override string TypeName => "Concrete Check Result Base";
        public override string TypeDescription => "Represents a Concrete Check Result Base";

        public GH_ConcreteCheckResultBase() { }
        public GH_ConcreteCheckResultBase(ConcreteCheckResultBase ghRcsSectionResultDetailed) : base(ghRcsSectionResultDetailed) { }
        public GH_ConcreteCheckResultBase(GH_ConcreteCheckResultBase ghRcsSectionResultDetailed) : base(ghRcsSectionResultDetailed.Value) { }

        public override IGH_Goo Duplicate()
        {
            return new GH_ConcreteCheckResultBase(DeepCopyHelper.DeepCopyJson(Value));
        }

        public override string ToString()
        {
            return $"Concrete Check Result Base";
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader) => false;

        public override bool Write(GH_IO.Serialization.GH_IWriter writer) => true;

        [GHProperty(false)]
        public GH_ResultOfInternalForces ResultOfInternalForces => Value?.InternalFores == null ? null : new GH_ResultOfInternalForces(Value.InternalFores);

        [GHProperty(false)]
        public List<GH_NonConformity> NonConformities => Value?.NonConformities == null ? null :
            Value.NonConformities.ConvertAll(i => new GH_NonConformity(i));

        [GHProperty(false)]
        public CheckResult Result => Value?.Result ?? default(CheckResult);

        /// <summary>
        /// A missing Value reads as 0.0 here and in LimitCheckValue, so zero can mean either no
        /// data or a real zero.
        /// </summary>
        [GHProperty(false)]
        public double CheckValue => Value?.CheckValue ?? 0.0;

        [GHProperty(false)]
        public double LimitCheckValue => Value?.LimitCheckValue ?? 0.0;

        [GHProperty(false)]
        public CalculationType Check => Value?.Check ?? default(CalculationType);
    }
}
