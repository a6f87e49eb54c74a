/*
 * Converts an IOM 1D member into a negative-volume member that can be added to a connection point.
 * It does this by passing the member to the RhinoNegativeVolumeMember constructor and wrapping the
 * result as goo. Nothing is output when no member arrives.
 */
using Grasshopper.Kernel;
using SyneLin.OpenModel.Connection;
using VeltaLio.GHGoo;
using VeltaLio.Properties;
using System;
using System.Drawing;
using PrideZa.IOM2Rhino.RhinoObjects;

namespace VeltaLio.Components.OpenModelCreate
{
    public class IomNegativeVolume : GH_Component
    {
        public IomNegativeVolume() : base("Negative Volume (IOM)", "NegVolumeMember", "Create a Negative Volumne Member from a Member1D that can be added to a Connection Point", "IDEA StatiCa", "  Open Model Create")
        {
        }
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Member 1D", "O","Member 1D to Convert to a Negative Volume",GH_ParamAccess.item);
        }

        public override GH_Exposure Exposure => GH_Exposure.quinary | GH_Exposure.obscure;

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Added Member", "A", "Negative Volume that can be applied to a Connection Point", GH_ParamAccess.item);

        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // null! only silences nullable warnings; member is read only after GetData returns
            // true.
            GH_IdeaMember1d member = null!;

            if (DA.GetData(0, ref member))
            {
                // The member value is handed over as it is; no other inputs or checks affect the
                // result.
                RhinoNegativeVolumeMember iomNegativeVoMember = new RhinoNegativeVolumeMember(member.Value);
                DA.SetData(0, new GH_IdeaNegativeVolumeMember(iomNegativeVoMember));

            }


        }

        protected override Bitmap Icon => Resources.negative_add;

        public override Guid ComponentGuid => new Guid("{1b456033-39ae-492c-92b1-fcfe229d27a9}");
    }
}
