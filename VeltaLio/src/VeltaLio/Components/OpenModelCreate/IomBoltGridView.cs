/*
 * Takes one wrapped IOM bolt grid and outputs its geometry as Rhino values: the grid's base plane,
 * the bolt positions, the vectors returned by GetBoltVectors, and the parts it connects. Outputs
 * are written by index, so SolveInstance depends on the order in which RegisterOutputParams adds
 * them. When no input arrives or it cannot be read as GH_IdeaBoltGrid, GetData returns false and
 * no output is set.
 */
using Grasshopper.Kernel;
using SyneLin.OpenModel.Connection;
using PrideZa.IOM2Rhino.RhinoObjects;
using PrideZa.Plugin;
using VeltaLio.GHGoo;
using System;
using System.Linq;
using Grasshopper.Kernel.Parameters;
using SyneLin.OpenModel.Model;
using Rhino.Geometry;

namespace VeltaLio.Components.OpenModelCreate;

public class IomBoltGridView : GH_Component
{
	public IomBoltGridView() : base("Bolt Grid View (IOM)", "IOMBGView", "Get Different Geometry Representations of IOM Geometry", "IDEA StatiCa", "  Open Model Create")
	{
	}
	protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
	{
		pManager.AddGenericParameter("Bolt Grid", "B", "IOM Bolt Grid", GH_ParamAccess.item);
	}
	/// <summary>
	/// Placed in the sixth exposure group and shown only in the panel's drop-down section.
	/// </summary>
	public override GH_Exposure Exposure => GH_Exposure.senary | GH_Exposure.obscure;

	protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
	{
		pManager.AddPlaneParameter("Plane", "P", "Plane of Bolt Grid", GH_ParamAccess.item);
		pManager.AddPointParameter("Positions", "L", "Locations of Bolts in 3D space", GH_ParamAccess.list);
		pManager.AddCurveParameter("Bolt Vectors", "V", "Bolt Vectors are a Line from the Location Point and the Bolt Length in the direction of the Plane Z Axis.", GH_ParamAccess.list);
        // SolveInstance writes ConnectedParts to this output through index 3.
        pManager.AddGenericParameter("Connected Parts", "P", "Parts that are connected by the bolt Grid", GH_ParamAccess.list);
    }

    protected override void SolveInstance(IGH_DataAccess DA)
	{
		GH_IdeaBoltGrid boltGrid = null;
		if (DA.GetData(0, ref boltGrid))
		{
			DA.SetData(0, boltGrid.Value.BasePlane);
			DA.SetDataList(1, boltGrid.Value.Positions);
			DA.SetDataList(2, boltGrid.Value.GetBoltVectors());
			DA.SetDataList(3, boltGrid.Value.ConnectedParts);
		}
	}

	protected override System.Drawing.Bitmap Icon => Properties.Resources.bolt_grid_eye;

	public override Guid ComponentGuid
	{
		get { return new Guid("7761EE64-27A0-4DCC-ABDE-9470E10F4B15"); }
	}
}
