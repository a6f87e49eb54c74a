/*
 * Wraps a Member1D in a RhinoNegativeVolumeMember and outputs it inside a
 * GH_IdeaNegativeVolumeMember, ready to be added to a connection point. Nothing is output when the
 * input is missing.
 */
using Grasshopper.Kernel;
using PrideZa.IOM2Rhino;

namespace PrideZa.Grasshopper
{
    public class IomNegativeVolume : GH_Component
    {
        public IomNegativeVolume()
                : base("Negative Volume (IOM)", "NegVolumeMember",
                    "Create a Negative Volumne Member from a Member1D that can be added to a Connection Point",
                    "IDEA StatiCa", "  Open Model Create")
        {
        }
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Member 1D", "O", "Member 1D to Convert to a Negative Volume", GH_ParamAccess.item);
        }
        /// <summary>
        /// Shown in the fifth toolbar group and hidden from the main panel by the obscure flag.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.quinary | GH_Exposure.obscure;

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Added Member", "A", "Negative Volume that can be applied to a Connection Point", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_IdeaMember1d M1d = null;
            if (DA.GetData(0, ref M1d))
            {
                // M1d.Value goes straight to the RhinoNegativeVolumeMember constructor, and a new
                // wrapper is built on every solve.
                DA.SetData(0, new GH_IdeaNegativeVolumeMember(new RhinoNegativeVolumeMember(M1d.Value)));
            }
        }
        protected override System.Drawing.Bitmap Icon
        {
            get { return VeltaLio.Properties.Resources.negative_add; }
        }
        public override System.Guid ComponentGuid => new System.Guid("{1b456033-39ae-492c-92b1-fcfe229d27a9}");
    }
}
