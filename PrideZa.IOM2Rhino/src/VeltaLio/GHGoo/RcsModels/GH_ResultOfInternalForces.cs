/*
 * Wraps an internal-forces result for Grasshopper and exposes its six components N, Qy, Qz, Mx, My
 * and Mz as read-only numbers. Each component reads 0 when no value is held, so an empty wrapper
 * looks like an all-zero result, and IsValid is the way to tell the two apart. ToString gives a
 * fixed label and shows none of the values.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel.Result;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo.RcsModels
{
    public class GH_ResultOfInternalForces : GH_Goo<ResultOfInternalForces>
    {
        public override bool IsValid => Value != null;
        public override string TypeName => "Result Of Internal Forces";
        public override string TypeDescription => "Represents a Result Of Internal Forces";

        public GH_ResultOfInternalForces() : base() { }
        public GH_ResultOfInternalForces(ResultOfInternalForces ghRcsSectionResultDetailed) : base(ghRcsSectionResultDetailed) { }
        /// <summary>
        /// Reuses the source wrapper's value instance instead of copying it; Duplicate is the path
        /// that goes through DeepCopyHelper.DeepCopyJson.
        /// </summary>
        public GH_ResultOfInternalForces(GH_ResultOfInternalForces ghRcsSectionResultDetailed) : base(ghRcsSectionResultDetailed.Value) { }

        public override IGH_Goo Duplicate() => new GH_ResultOfInternalForces(DeepCopyHelper.DeepCopyJson(Value));

        public override string ToString() => "Result Of Internal Forces";
        public override bool Read(GH_IO.Serialization.GH_IReader reader) => false;
        public override bool Write(GH_IO.Serialization.GH_IWriter writer) => true;

        #region GHProperty
        [GHProperty(false)]
        public double N => Value?.N ?? 0;
        [GHProperty(false)]
        public double Qy => Value?.Qy ?? 0;
        [GHProperty(false)]
        public double Qz => Value?.Qz ?? 0;
        [GHProperty(false)]
        public double Mx => Value?.Mx ?? 0;
        [GHProperty(false)]
        public double My => Value?.My ?? 0;
        [GHProperty(false)]
        public double Mz => Value?.Mz ?? 0;
        #endregion
    }
}
