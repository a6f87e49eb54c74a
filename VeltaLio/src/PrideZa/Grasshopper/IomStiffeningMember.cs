/*
 * Turns an IOM Member1D into a stiffening member for a connection point: SolveInstance wraps the
 * input's Value in a RhinoStiffeningMember and outputs it inside a GH_IdeaStiffeningMember.
 * Without an input, the output stays empty.
 */
using Grasshopper.Kernel;
using PrideZa.IOM2Rhino;

namespace PrideZa.Grasshopper
{

    public class IomStiffeningMember : GH_Component
    {
        public IomStiffeningMember()
          : base("Stiffening Member (IOM)", "StiffMember",
              "Create an Stiffening Member from an IOM Member1D that can be added to a Connection Point",
              "IDEA StatiCa", "  Open Model Create")
        {
        }
        /// <summary>
        /// Unlike the negative volume component, this one has no obscure flag, so it stays visible
        /// in the fifth toolbar group.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.quinary;

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Member 1D ", "M", "Member 1D to Convert to Added Member", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Added Member", "A", "Stiffening Member that can be applied to a Connection Point", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_IdeaMember1d M1d = null;
            if (DA.GetData(0, ref M1d))
            {
                // A new RhinoStiffeningMember is made from M1d.Value on every solve; nothing is
                // cached between runs.
                RhinoStiffeningMember rhinoStiffeningMember = new RhinoStiffeningMember(M1d.Value);
                DA.SetData(0, new GH_IdeaStiffeningMember(rhinoStiffeningMember));
            }
        }

        protected override System.Drawing.Bitmap Icon
        {
            get { return VeltaLio.Properties.Resources.stiffening_member_add; }
        }
        public override System.Guid ComponentGuid => new System.Guid("{47c59cb4-02b1-4700-9ec0-c958c2e8532c}");
    }
}
