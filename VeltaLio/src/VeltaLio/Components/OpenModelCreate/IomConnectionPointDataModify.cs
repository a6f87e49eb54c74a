/*
 * Produces a connection point with edits applied. The input's value is passed to a new
 * RhinoConnectionPoint, and every connected optional input is then applied to that object in a
 * fixed order: bearing member, added members, plates, fastener grids, welds and cuts. The result
 * is output wrapped as GH_IdeaConnectionPoint. Fastener grids arrive as one mixed list and are
 * sorted by goo type into bolt, pin and anchor lists. Cuts are sorted the same way into plain cuts
 * and plane cuts.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Model;
using PrideZa.IOM2Rhino.Interfaces;
using PrideZa.IOM2Rhino.OpenModelRS;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo;
using VeltaLio.GHGoo.Interfaces;

using System;
using System.Collections.Generic;



namespace VeltaLio.Components.OpenModelCreate
{
    public class IomConnectionPointDataModify : GH_Component
    {

        public IomConnectionPointDataModify()
          : base("Modify Connection Point (IOM)", "CP",
              "Create or Modify a Connection Point and it's Connection Data",
              "IDEA StatiCa", "  Open Model Create")
        {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {

            pManager.AddGenericParameter("Connection Point", "C", "IOM Connection Point Reference to Modify or a Name to Create a New Connection Point.", GH_ParamAccess.item);
            pManager.AddGenericParameter("Bearing Member", "B", "Update the Bearing Member of a Connection Point.", GH_ParamAccess.item);
            pManager.AddGenericParameter("Added Members", "A", "Negative Volume or Stiffening Elements to Be Added to the Connection.", GH_ParamAccess.list);
            pManager.AddGenericParameter("Plates", "J", "List of Plates (including standard and negative volumes) in the Connection", GH_ParamAccess.list);
            pManager.AddGenericParameter("Fastener Grids", "F", "List of Fasterner Grids (Bolt, Pin or Anchor) in the Connection", GH_ParamAccess.list);
            pManager.AddGenericParameter("Welds", "W", "List of Welds in the Connection", GH_ParamAccess.list);
            pManager.AddGenericParameter("Cuts", "C", "List of Cuts in the Connection", GH_ParamAccess.list);

            // Only the connection point input is required. Every other input may be left empty,
            // and its step below is then skipped or gets an empty list.
            pManager[1].Optional = pManager[2].Optional = pManager[3].Optional = pManager[4].Optional = pManager[5].Optional = pManager[6].Optional = true;
            
        }
        
        public override GH_Exposure Exposure => GH_Exposure.secondary;

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection Point", "CP", "Updated Connection Point", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_IdeaConnectionPoint gh_Cp = null;
            DA.GetData(0, ref gh_Cp);
            // All later edits are made on rh_Cp, and rh_Cp is the object that is output.
            var rh_Cp = new RhinoConnectionPoint(gh_Cp.Value);

            GH_IdeaConnectedMember gh_BearingMember = null;
            // The bearing member is changed only when a value is connected.
            if (DA.GetData(1, ref gh_BearingMember))
            {
                rh_Cp.SetBearingMember(gh_BearingMember.Value);
            }

            var gh_AddedMembers = new List<IGH_AddedMember>();
            if (DA.GetDataList(2, gh_AddedMembers))
            {
                // GetValue unwraps each added-member goo to the object that AddAddedMembers takes.
                rh_Cp.AddAddedMembers(gh_AddedMembers.ConvertAll(x => x.GetValue()), true);
            }

            var gh_Plates = new List<GH_IdeaPlate>();
            if (DA.GetDataList(3, gh_Plates)) rh_Cp.AddPlates(gh_Plates.ConvertAll(x => x.Value),true);

            var goo_FastenerGrids = new List<IGH_Goo>();

            var gh_BoltGrids = new List<GH_IdeaBoltGrid>();
            var gh_PinGrids = new List<GH_IdeaPinGrid>();
            var gh_AnchorGrids = new List<GH_IdeaAnchorGrid>();

            if (DA.GetDataList(4, goo_FastenerGrids))
            {
                foreach (var gh_Goo in goo_FastenerGrids)
                {
                    // Each item is tested as a bolt, pin and anchor grid, in that order. An item
                    // that is none of these adds an error message, but the loop goes on. For
                    // example, [bolt grid, text, anchor grid] yields one bolt grid, one anchor
                    // grid and one error.
                    if (gh_Goo is GH_IdeaBoltGrid) gh_BoltGrids.Add((GH_IdeaBoltGrid)gh_Goo);
                    else if (gh_Goo is GH_IdeaPinGrid) gh_PinGrids.Add((GH_IdeaPinGrid)gh_Goo);
                    else if (gh_Goo is GH_IdeaAnchorGrid) gh_AnchorGrids.Add((GH_IdeaAnchorGrid)gh_Goo);
                    else AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Provide either Bolt, Pin or Anchor Grid");
                }
            }

            // These three calls run even when no fastener input was read; they then receive empty
            // lists.
            rh_Cp.AddBoltGrids(gh_BoltGrids.ConvertAll(x => x.Value), true);
            rh_Cp.AddPinGrids(gh_PinGrids.ConvertAll(x => x.Value), true);
            rh_Cp.AddAnchorGrids(gh_AnchorGrids.ConvertAll(x => x.Value), true);

            var gh_Welds = new List<GH_IdeaWeld>();
            if (DA.GetDataList(5, gh_Welds)) rh_Cp.AddWelds(gh_Welds.ConvertAll(x => x.Value), true);

            var gh_Cuts = new List<IGH_Cut>();
            var rh_Cuts = new List<RhinoCut>();
            var rh_CutsByPlane = new List<RhinoCutByPlane>();

            if (DA.GetDataList(6, gh_Cuts))
            {
                foreach (var cut in gh_Cuts)
                {
                    // Items that are neither GH_IdeaCut nor GH_IdeaCutByPlane are dropped without
                    // a message.
                    if (cut is GH_IdeaCut con1) rh_Cuts.Add(con1.Value);
                    else if (cut is GH_IdeaCutByPlane con2) rh_CutsByPlane.Add(con2.Value);
                }
            }

            // Each cut kind is added only when at least one was found. AddCuts takes the true
            // flag, while AddPlaneCuts is called without one.
            if (rh_Cuts.Count > 0) rh_Cp.AddCuts(rh_Cuts, true);
            if (rh_CutsByPlane.Count > 0) rh_Cp.AddPlaneCuts(rh_CutsByPlane);

            DA.SetData(0, new GH_IdeaConnectionPoint(rh_Cp));
        }

        protected override System.Drawing.Bitmap Icon => Properties.Resources.point_edit;

        public override Guid ComponentGuid
        {
            get { return new Guid("A4B6485B-7CEC-42FA-83AF-96A31A799587"); }
        }
    }
}
