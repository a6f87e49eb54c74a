/*
 * Exposes the geometry held by a plate wrapper: its centre and volume Breps, plus three planes.
 * When no plate arrives nothing is output. Otherwise each output is filled straight from the
 * plate's properties and from its front and back cut-plane methods.
 */
using Grasshopper.Kernel;
using System;
using SyneLin.OpenModel;
using System.Drawing;
using Rhino.Geometry;
using PrideZa.IOM2Rhino;

namespace PrideZa.Grasshopper
{
    public class IomPlateView : GH_Component
    {

        public IomPlateView()
          : base("Plate View (IOM)", "IOMPlView",
            "Get Different Geometry Representations of IOM Geometry",
            "IDEA StatiCa", "  Open Model Create")
        {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Plate", "P", "IOM Plate", GH_ParamAccess.item);
        }

        public override GH_Exposure Exposure => GH_Exposure.senary | GH_Exposure.obscure;

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddBrepParameter("Centre", "C", "Centre Brep", GH_ParamAccess.item);
            pManager.AddBrepParameter("Volume", "V", "Volume Brep", GH_ParamAccess.item);
            pManager.AddPlaneParameter("Plane Ctr", "P", "Centre Plane of Plate", GH_ParamAccess.item);
            pManager.AddPlaneParameter("Plane Front", "P", "Front plane of Plate.", GH_ParamAccess.item);
            pManager.AddPlaneParameter("Plane Back", "P", "Back planes of Plate.", GH_ParamAccess.item);
            (pManager[2] as IGH_PreviewObject).Hidden = true;
            (pManager[3] as IGH_PreviewObject).Hidden = true;
            (pManager[4] as IGH_PreviewObject).Hidden = true;

        }
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_IdeaPlate plate = null;
            if (DA.GetData("Plate", ref plate))
            {
                // Outputs are set by index, so this order has to match registration: 0 is the
                // centre Brep, 1 the volume Brep, and 2 to 4 the planes, which are hidden from the
                // viewport preview at registration.
                DA.SetData(0, plate.Value.Centre);
                DA.SetData(1, plate.Value.Volume);
                DA.SetData(2, plate.Value.BasePlane);
                // The front and back planes are computed by calls on the plate at each solve
                // rather than read from stored properties.
                DA.SetData(3, plate.Value.GetCutPlaneFront());
                DA.SetData(4, plate.Value.GetCutPlaneBack());

            }
        }
        protected override Bitmap Icon => VeltaLio.Properties.Resources.plate_eye;
        public override Guid ComponentGuid => new Guid("8ED44C40-C80E-4A19-AA93-2D6A872D0191");

    }
}
