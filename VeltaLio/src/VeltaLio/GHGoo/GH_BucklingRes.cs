/*
 * Wraps a BucklingRes as Grasshopper goo so it can pass between components, exposing its load case
 * id, shape and factor as properties bound to the wrapped object. Getters return fallbacks when
 * Value is null. Setters assign straight into Value, so one can only be used once an object is
 * wrapped.
 */
using Grasshopper;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using Rhino.Geometry;

using SyneLin.OpenModel.Connection;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo
{
    public class GH_BucklingRes : GH_Goo<BucklingRes>
    {
        [GHProperty(true)]
        public int LoadCaseId
        {
            // Falls back to -1 rather than 0, so an empty wrapper never reads as load case 0.
            get => Value?.LoadCaseId ?? -1;
            set => Value.LoadCaseId = value;
        }

        [GHProperty(true)]
        public int Shape
        {
            get => Value?.Shape ?? 0;
            set => Value.Shape = value;
        }

        [GHProperty(true)]
        public double Factor
        {
            get => Value?.Factor ?? 0;
            set => Value.Factor = value;
        }

        public override bool IsValid => true;

        public override string TypeDescription => "Buckling Result";

        public override string TypeName => "Buckling Result";

        public GH_BucklingRes()
            : base()
        {

        }

        public GH_BucklingRes(BucklingRes bucklingRes)
            : base(bucklingRes)
        {

        }

        /// <summary>
        /// Hands on the other wrapper's Value reference, so both wrappers hold the same BucklingRes
        /// and a setter on one changes what the other reads.
        /// </summary>
        public GH_BucklingRes(GH_BucklingRes bucklingRes)
            : base(bucklingRes.Value)
        {

        }

        public override string ToString()
        {
            return Value.ToString();
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_BucklingRes(DeepCopyHelper.DeepCopyOfDataContract(Value));
        }
        
        public override bool Read(GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IWriter writer)
        {
            return true;
        }
    }
}
