/*
 * Deconstructs a connection point into a node reference text, a location point, all members with
 * no type split, and plates, bolt grids, welds and cuts. Its Exposure is hidden, so it stays off
 * the toolbar. Its own ComponentGuid still lets saved definitions that contain it resolve to this
 * class. The output layout differs from the visible deconstruct component, so the two are not
 * interchangeable in a definition.
 */
using Grasshopper.Kernel;
using PrideZa.IOM2Rhino;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace PrideZa.Grasshopper
{
	/// <summary>
	/// Component to Deconstruct PrideZa Connection Point (IOM)
	/// </summary>
	public class IomConnectionPointDeconstruct_OBSOLETE : GH_Component
	{
		/// <summary>
		/// Class constructor
		/// </summary>
		public IomConnectionPointDeconstruct_OBSOLETE()
		  : base("Deconstruct Connection Point (IOM)", "DecCon",
			  "Deconstruct an IOM Model Connection Point",
			  "IDEA StatiCa", "  Open Model Create")
		{
		}

		/// <summary>
		/// Register Grasshopper Component Inputs
		/// </summary>
		/// <param name="pManager"></param>
		protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
		{
			// A single item input: each solve handles one connection point.
			pManager.AddGenericParameter("Connection Point", "M", "IOM Connection Point to Deconstruct", GH_ParamAccess.item);
		}

		/// <summary>
		/// Exposure of this component to Grasshopper
		/// </summary>
		public override GH_Exposure Exposure => GH_Exposure.hidden;

		/// <summary>
		/// Register Grasshopper Component Outputs
		/// </summary>
		/// <param name="pManager"></param>
		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			// Outputs 0 and 1 are typed text and point parameters, while the outputs after them
			// are generic.
			pManager.AddTextParameter("Node Reference", "N", "Identifier of the Connection Point Node Reference in the Model", GH_ParamAccess.item);
			pManager.AddPointParameter("Location", "L", "Location of the Connection Point", GH_ParamAccess.item);
			pManager.AddGenericParameter("Connected Members", "M", "List of Connected Members with Associated Member Data", GH_ParamAccess.item);
			pManager.AddGenericParameter("Plates", "J", "List of Plates in the Connection", GH_ParamAccess.list);
			pManager.AddGenericParameter("Bolt Grids", "M", "List of Bolt Grids in the Connection", GH_ParamAccess.list);
			pManager.AddGenericParameter("Welds", "W", "List of Welds in the Connection", GH_ParamAccess.list);
			pManager.AddGenericParameter("Cuts", "C", "List of Cuts in the Connection", GH_ParamAccess.list);
		}

		/// <summary>
		/// See: <see cref="GH_Component.SolveInstance(IGH_DataAccess)"/> for further details.
		/// </summary>
		/// <param name="DA"></param>
		protected override void SolveInstance(IGH_DataAccess DA)
		{
			GH_IdeaConnectionPoint ghIomConnPt = null;
			if (!DA.GetData(0, ref ghIomConnPt)) return;

			// Only the wrapped Value is used from here on; the wrapper itself is not output again.
			RhinoConnectionPoint iomConnPt = ghIomConnPt.Value;

			// The node reference is the reference point's Id turned into text, in whatever format
			// its ToString gives.
			DA.SetData(0, iomConnPt.ReferencePoint.Id.ToString());
			// Location is output as the second item, separate from the reference point whose Id
			// fills output 0.
			DA.SetData(1, iomConnPt.Location);

			List<RhinoConnectedMember> members = iomConnPt.GetConnectedMembers();
			List<RhinoPlate> plates = iomConnPt.GetPlates();
			List<RhinoBoltGrid> boltGrids = iomConnPt.GetBoltsGrids();
			List<RhinoWeld> welds = iomConnPt.GetWelds();
			List<RhinoCut> cuts = iomConnPt.GetCuts();

			// Every member, including any stiffening or negative-volume subclass, is wrapped as
			// GH_IdeaConnectedMember here.
			DA.SetDataList(2, members.ConvertAll(x => new GH_IdeaConnectedMember(x)));
			DA.SetDataList(3, plates.ConvertAll(x => new GH_IdeaPlate(x)));
			DA.SetDataList(4, boltGrids.ConvertAll(x => new GH_IdeaBoltGrid(x)));
			DA.SetDataList(5, welds.ConvertAll(x => new GH_IdeaWeld(x)));
			DA.SetDataList(6, cuts.ConvertAll(x => new GH_IdeaCut(x)));
		}


		protected override System.Drawing.Bitmap Icon => VeltaLio.Properties.Resources.point_wrench;

		/// <summary>
		/// This GUID is distinct from the visible deconstruct component's, so both can exist in one
		/// document.
		/// </summary>
		public override Guid ComponentGuid => new Guid("75E3E668-4559-4A1D-9143-A782A06A491C");
	}
}
