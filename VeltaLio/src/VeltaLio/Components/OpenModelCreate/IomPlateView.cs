/*
 * Exposes an IOM plate's geometry for preview and downstream use: its centre and volume breps, its
 * base plane, and its front and back cut planes. Nothing is output when no plate arrives.
 */
using Grasshopper.Kernel;
using PrideZa.Plugin;
using VeltaLio.GHGoo;
using System;
using Grasshopper.Kernel.Parameters;
using SyneLin.OpenModel.Model;
using Rhino.Geometry;

namespace VeltaLio.Components.OpenModelCreate;

public class IomPlateView : GH_Component
{
	public IomPlateView() : base("Plate View (IOM)", "IOMPlView", "Get Different Geometry Representations of IOM Geometry", "IDEA StatiCa", "  Open Model Create")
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
        //Hide Planes
        var planeParam = pManager[2] as IGH_PreviewObject;
        planeParam.Hidden = true;
        var planeFrontParam = pManager[3] as IGH_PreviewObject;
        planeFrontParam.Hidden = true;
        var planeBackParam = pManager[4] as IGH_PreviewObject;
        planeBackParam.Hidden = true;
    }

    protected override void SolveInstance(IGH_DataAccess DA)
	{
		GH_IdeaPlate plateGoo = null;
		if (DA.GetData(0, ref plateGoo))
		{
			DA.SetData(0, plateGoo.Value.Centre);
			DA.SetData(1, plateGoo.Value.Volume);
			// BasePlane fills the output named Plane Ctr, while the front and back planes come
			// from calls to GetCutPlaneFront and GetCutPlaneBack on the plate.
			DA.SetData(2, plateGoo.Value.BasePlane);
			DA.SetData(3, plateGoo.Value.GetCutPlaneFront());
			DA.SetData(4, plateGoo.Value.GetCutPlaneBack());
		}
	}

	protected override System.Drawing.Bitmap Icon => Properties.Resources.plate_eye;

	public override Guid ComponentGuid
	{
		get { return new Guid("8ED44C40-C80E-4A19-AA93-2D6A872D0191"); }
	}
}
