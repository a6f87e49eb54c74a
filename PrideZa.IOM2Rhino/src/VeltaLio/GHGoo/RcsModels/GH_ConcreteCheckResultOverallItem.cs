/*
 * Wraps a ConcreteCheckResultOverallItem as Grasshopper goo so it can move between components, and
 * exposes its result type, result and check value as read-only GHProperty-tagged properties.
 * ToString and every property fall back to a default instead of throwing when Value is null.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using SyneLin.OpenModel.Concrete.CheckResult;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo.RcsModels
{
    public class GH_ConcreteCheckResultOverallItem : GH_Goo<ConcreteCheckResultOverallItem>
    {
        public override bool IsValid => Value != null;

        public override string TypeName => "Concrete Check Result Overall Item";

        public override string TypeDescription => "Represents a Concrete Check Result Overall Item";

        public GH_ConcreteCheckResultOverallItem() : base()
        {
        }

        public GH_ConcreteCheckResultOverallItem(ConcreteCheckResultOverallItem ghRcsSectionResultOverview) : base(ghRcsSectionResultOverview)
        {
        }

        /// <summary>
        /// Shares the other wrapper's Value instead of copying it, and a null wrapper argument
        /// throws NullReferenceException when .Value is read.
        /// </summary>
        public GH_ConcreteCheckResultOverallItem(GH_ConcreteCheckResultOverallItem ghRcsSectionResultOverview) : base(ghRcsSectionResultOverview.Value)
        {
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_ConcreteCheckResultOverallItem(DeepCopyHelper.DeepCopyJson(Value));
        }

        public override string ToString()
        {
            // A null Value prints as "Concrete Check Result Overall Item ()" because an
            // interpolated null becomes empty text.
            return $"Concrete Check Result Overall Item ({Value?.ResultType})";
        }

        public override bool Read(GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IWriter writer)
        {
            return true;
        }

        [GHProperty]
        public CheckResultType ResultType => Value?.ResultType ?? default(CheckResultType);
        [GHProperty]
        public CheckResult Result => Value?.Result ?? default(CheckResult);
        /// <summary>
        /// Falls back to 0, so a missing Value can't be told apart from a real check value of zero.
        /// </summary>
        [GHProperty]
        public double CheckValue => Value?.CheckValue ?? 0;
    }
}
