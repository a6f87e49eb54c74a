/*
 * Builds a new RhinoConnectionPoint from an incoming one and applies optional edits to that new
 * object, not to the input's Value. The edits are a bearing member, added members, plates, bolt
 * grids, welds and cuts. Each optional input is applied only when its GetData or GetDataList call
 * succeeds. Content for an unconnected input is left as the constructor set it. Cuts arrive
 * through one input in two wrapper kinds, are sorted by type, and go to separate methods.
 */
using Grasshopper.Kernel;
using PrideZa.IOM2Rhino;
using System;
using System.Collections.Generic;

namespace PrideZa.Grasshopper
{
    /// <summary>
    /// Component to Modify an IDEA StatiCa Connection Point (IOM)
    /// </summary>
	public class IomConnectionPointDataModify : GH_Component
    {
        /// <summary>
        /// Class constructor
        /// </summary>
		public IomConnectionPointDataModify()
          : base("Modify Connection Point (IOM)", "CP",
              "Create or Modify a Connection Point and it's Connection Data",
              "IDEA StatiCa", "  Open Model Create")
        {
        }

        /// <summary>
        /// Register Grasshopper Component Inputs
        /// </summary>
        /// <param name="pManager"></param>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // Input 0 is the only required input; every edit hangs off the point read here.
            pManager.AddGenericParameter("Connection Point", "C", "IOM Connection Point Reference to Modify or a Name to Create a New Connection Point.", GH_ParamAccess.item);
            pManager.AddGenericParameter("Bearing Member", "B", "Update the Bearing Member of a Connection Point.", GH_ParamAccess.item);
            pManager.AddGenericParameter("Added Members", "A", "Negative Volume or Stiffening Elements to Be Added to the Connection.", GH_ParamAccess.list);
            pManager.AddGenericParameter("Plates", "J", "List of Plates (including standard and negative volumes) in the Connection", GH_ParamAccess.list);
            pManager.AddGenericParameter("Bolt Grids", "M", "List of Bolt Grids in the Connection", GH_ParamAccess.list);
            pManager.AddGenericParameter("Welds", "W", "List of Welds in the Connection", GH_ParamAccess.list);
            pManager.AddGenericParameter("Cuts", "C", "List of Cuts in the Connection", GH_ParamAccess.list);


            // The optional flags let GetData and GetDataList return false for unconnected inputs,
            // and those returns decide which edits run below.
            pManager[1].Optional = true;
            pManager[2].Optional = true;
            pManager[3].Optional = true;
            pManager[4].Optional = true;
            pManager[5].Optional = true;
            pManager[6].Optional = true;
        }

        /// <summary>
        /// Exposure of this component to Grasshopper
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.secondary;

        /// <summary>
        /// Register Grasshopper Component Outputs
        /// </summary>
        /// <param name="pManager"></param>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection Point", "CP", "Updated Connection Point", GH_ParamAccess.item); 
        }

		/// <summary>
		/// See: <see cref="GH_Component.SolveInstance(IGH_DataAccess)"/> for further details.
		/// </summary>
		/// <param name="DA"></param>
		protected override void SolveInstance(IGH_DataAccess DA)
        {
			GH_IdeaConnectionPoint ghIomConnPt = null;
            if (!DA.GetData(0, ref ghIomConnPt) || ghIomConnPt == null) return;

			// Edits are made on this newly constructed point, and the input wrapper's Value is
			// used only as its source.
			RhinoConnectionPoint iomConnPt = new RhinoConnectionPoint(ghIomConnPt.Value);

			GH_IdeaConnectedMember ghIomConnBm = null;
			if(DA.GetData(1, ref ghIomConnBm))
			{
                // The bearing member is replaced only when input 1 supplies one; otherwise
                // whatever the constructor carried over is kept.
                iomConnPt.SetBearingMember(ghIomConnBm.Value);
			}

			// The interface type lets stiffening and negative-volume wrappers arrive in one list,
			// and GetValue unwraps either kind.
			List<IGH_AddedMember> ghAddedMembers = new List<IGH_AddedMember>();
			if (DA.GetDataList(2, ghAddedMembers))
            {
                iomConnPt.AddAddedMembers(ghAddedMembers.ConvertAll(x => x.GetValue()), true);
			}

			List<GH_IdeaPlate> ghIomPlates = new List<GH_IdeaPlate>();
			if (DA.GetDataList(3, ghIomPlates))
            {
                iomConnPt.AddPlates(ghIomPlates.ConvertAll(x => x.Value), true);
			}

			List<GH_IdeaBoltGrid> ghBoltsGrids = new List<GH_IdeaBoltGrid>();
			if (DA.GetDataList(4, ghBoltsGrids))
            {
                iomConnPt.AddBoltGrids(ghBoltsGrids.ConvertAll(x => x.Value), true);
			}

			List<GH_IdeaWeld> ghIomWelds = new List<GH_IdeaWeld>();
			if (DA.GetDataList(5, ghIomWelds))
            {
                iomConnPt.AddWelds(ghIomWelds.ConvertAll(x => x.Value), true);
			}

			// Both cut wrapper kinds share this input through the IGH_Cut interface and are split
			// apart in the loop.
			List<IGH_Cut> ghIomCuts = new List<IGH_Cut>();
			if (DA.GetDataList(6, ghIomCuts)) 
            {
                List<RhinoCut> iomCuts = new List<RhinoCut>();
                List<RhinoCutByPlane> planeCuts = new List<RhinoCutByPlane>();

                foreach (IGH_Cut ghCut in ghIomCuts)
                {
                    // The two type tests are independent, so an item that matches neither is
                    // skipped without a message.
                    if (ghCut is GH_IdeaCut cuts)
                    {
                        iomCuts.Add(cuts.Value);
                    }

                    if (ghCut is GH_IdeaCutByPlane cutByPlane)
                    {
                        planeCuts.Add(cutByPlane.Value);
                    }
                }

                // AddCuts is called only when the list is non-empty. For example, an input holding
                // only plane cuts never calls AddCuts.
                if (iomCuts.Count > 0)
                {
					iomConnPt.AddCuts(iomCuts, true);
                }
                if(planeCuts.Count > 0)
                {
					// Plane cuts take a separate method, which is called with one argument, unlike
					// the other Add calls.
					iomConnPt.AddPlaneCuts(planeCuts);
				}	
			}

            // The edited copy is wrapped for output, and the input point passes on to other
            // consumers as it was received.
            DA.SetData(0, new GH_IdeaConnectionPoint(iomConnPt));
        }

		protected override System.Drawing.Bitmap Icon => VeltaLio.Properties.Resources.point_edit;

		public override Guid ComponentGuid => new Guid("A4B6485B-7CEC-42FA-83AF-96A31A799587");
	}
}
