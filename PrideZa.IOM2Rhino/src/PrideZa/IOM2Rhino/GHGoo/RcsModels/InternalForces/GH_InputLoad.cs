/*
 * Wraps one set of section internal forces (N, Qy, Qz, Mx, My, Mz) with load-type and combination
 * labels as a Grasshopper value, so it can pass between components, be copied, and be cast only to
 * or from its own type.
 */
using Grasshopper.Kernel.Types;
using VeltaLio.GHGoo;

namespace PrideZa.IOM2Rhino.GHGoo.RcsModels.InternalForces
{
    /// <summary>
    /// Input load for RCS section - internal forces
    /// </summary>
    public class GH_InputLoad : GH_Goo<GH_InputLoad>
    {
        [GHProperty(true, "Axial force N")]
        public double N { get; set; }

        [GHProperty(true, "Shear force Qy")]
        public double Qy { get; set; }

        [GHProperty(true, "Shear force Qz")]
        public double Qz { get; set; }

        [GHProperty(true, "Torsional moment Mx")]
        public double Mx { get; set; }

        [GHProperty(true, "Bending moment My")]
        public double My { get; set; }

        [GHProperty(true, "Bending moment Mz")]
        public double Mz { get; set; }

        [GHProperty(false, "Load type")]
        public string LoadType { get; set; }

        [GHProperty(false, "Combination type")]
        public string CombiType { get; set; }

        /// <summary>
        /// Defaults to an all-zero load labelled "Total" and "Fundamental".
        /// </summary>
        public GH_InputLoad()
        {
            N = 0;
            Qy = 0;
            Qz = 0;
            Mx = 0;
            My = 0;
            Mz = 0;
            LoadType = "Total";
            CombiType = "Fundamental";
        }

        public GH_InputLoad(double n, double qy, double qz, double mx, double my, double mz, string loadType, string combiType)
        {
            N = n;
            Qy = qy;
            Qz = qz;
            Mx = mx;
            My = my;
            Mz = mz;
            LoadType = loadType;
            CombiType = combiType;
        }

        public override bool IsValid => true;
        public override string TypeName => "InputLoad";
        public override string TypeDescription => "Internal force load for RCS section";

        /// <summary>
        /// Copies all eight values into a new instance, so later edits to either object do not
        /// affect the other.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new GH_InputLoad(N, Qy, Qz, Mx, My, Mz, LoadType, CombiType);
        }

        public override string ToString()
        {
            return $"InputLoad ({LoadType}, {CombiType}): N={N}, Qy={Qy}, Qz={Qz}, Mx={Mx}, My={My}, Mz={Mz}";
        }

        /// <summary>
        /// Accepts only another GH_InputLoad and overwrites every field from it; any other source
        /// returns false and leaves this load unchanged.
        /// </summary>
        public override bool CastFrom(object source)
        {
            if (source is GH_InputLoad load)
            {
                N = load.N;
                Qy = load.Qy;
                Qz = load.Qz;
                Mx = load.Mx;
                My = load.My;
                Mz = load.Mz;
                LoadType = load.LoadType;
                CombiType = load.CombiType;
                return true;
            }
            return false;
        }

        public override bool CastTo<Q>(ref Q target)
        {
            // True when Q is GH_InputLoad or one of its base types, such as IGH_Goo or object.
            if (typeof(Q).IsAssignableFrom(typeof(GH_InputLoad)))
            {
                // Hands out this same instance, not a copy, so changes made through the target
                // show up here too.
                target = (Q)(object)this;
                return true;
            }
            return false;
        }
    }
}
