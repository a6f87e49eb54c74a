/*
 * Wraps an OpenModel ResultOfInternalForces as Grasshopper goo and exposes its six force
 * components, N, Qy, Qz, Mx, My and Mz, as read-only doubles. Each component falls back to 0 when
 * nothing is wrapped. An empty wrapper therefore reads the same as a real result whose forces are
 * all zero; only IsValid tells them apart.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel.Result;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.GHGoo.RcsModels
{
    /// <summary>
    /// A class that represents a Grasshopper Goo ResultOfInternalForces.
    /// </summary>
    public class GH_ResultOfInternalForces : GH_Goo<ResultOfInternalForces>
    {
        public override bool IsValid
        {
            get { return Value != null; }
        }

        public override string TypeName
        {
            get { return "Result Of Internal Forces"; }
        }

        public override string TypeDescription
        {
            get { return "Represents a Result Of Internal Forces"; }
        }

        public GH_ResultOfInternalForces() : base() { }

        public GH_ResultOfInternalForces(ResultOfInternalForces ghRcsSectionResultDetailed) : base(ghRcsSectionResultDetailed) { }

        /// <summary>
        /// Wraps the same ResultOfInternalForces instance as the given goo.
        /// </summary>
        public GH_ResultOfInternalForces(GH_ResultOfInternalForces ghRcsSectionResultDetailed) : base(ghRcsSectionResultDetailed.Value) { }

        public override IGH_Goo Duplicate() => new GH_ResultOfInternalForces(DeepCopyHelper.DeepCopyJson<ResultOfInternalForces>(Value));

        /// <summary>
        /// Shows no values, so two results look identical in a panel; read the properties to
        /// compare them.
        /// </summary>
        public override string ToString() => $"Result Of Internal Forces";

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
           return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }

        [GHProperty(false)]
        public double N
        {
            // Returns 0 for an empty wrapper, the same fallback used by the five components below;
            // check IsValid before treating 0 as a computed force.
            get { return Value?.N ?? 0; }
        }

        [GHProperty(false)]
        public double Qy
        {
            get { return Value?.Qy ?? 0; }
        }

        [GHProperty(false)]
        public double Qz
        {
            get { return Value?.Qz ?? 0; }
        }

        [GHProperty(false)]
        public double Mx
        {
            get { return Value?.Mx ?? 0; }
        }

        [GHProperty(false)]
        public double My
        {
            get { return Value?.My ?? 0; }
        }

        [GHProperty(false)]
        public double Mz
        {
            get { return Value?.Mz ?? 0; }
        }
    }
}
