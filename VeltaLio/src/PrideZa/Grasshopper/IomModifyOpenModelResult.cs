/*
 * Takes an existing model result and a flat list of member loading results, feeds each loading
 * result into a new RhinoModelResult built from the input's value, and outputs both the updated
 * model result and the member results it then holds. This is the step that compiles the
 * per-load-case output of Create Member Loading Result into per-member results.
 */
using Grasshopper;
using Grasshopper.Kernel;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using PrideZa.IOM2Rhino;

namespace PrideZa.Grasshopper
{
    public class IomModifyOpenModelResult : GH_Component
    {


        public IomModifyOpenModelResult()
          : base("Modify Open Model Result (IOM)", "IOMResults", "Construct IOM Model Results From a List of Member or Element Results", "IDEA StatiCa", "  Open Model")
        {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Open Model Result", "Results", "Existing Open Model Result", GH_ParamAccess.item);
            pManager.AddGenericParameter("Member1D Loading Results", "1DResult", "Member 1D Result to Add or Update in Open Model Result", GH_ParamAccess.list);
            // Flatten merges every branch of the incoming tree into one list, so all loading
            // results reach a single solve instead of one solve per branch.
            pManager[1].DataMapping = GH_DataMapping.Flatten;
        }

        public override GH_Exposure Exposure => GH_Exposure.tertiary | GH_Exposure.obscure;

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Open Model Result", "R", "Open Model Result (IOM)", GH_ParamAccess.item);
            pManager.AddGenericParameter("Member 1d Results", "M", "Compiled Member Results. Member results contain results for all Loading", GH_ParamAccess.list);
        }


        protected override void SolveInstance(IGH_DataAccess DA)
        {
            List<GH_IdeaMember1dLoadingResult> memberlLoadResults = new List<GH_IdeaMember1dLoadingResult>();
            GH_IdeaModelResult openModelResult = null;

            if (DA.GetData(0, ref openModelResult))
            {
                var rhinoResults = new RhinoModelResult(openModelResult.Value);

                // Both outputs are set only when this list read succeeds; with no loading results,
                // nothing is output, not even the unchanged model result.
                if (DA.GetDataList(1, memberlLoadResults))
                {
                    // Results are applied one at a time in list order, so with two entries for the
                    // same member and load case, the later one is applied last.
                    foreach (var item in memberlLoadResults)
                    {
                        rhinoResults.AddorUpdateMemberLoadingResult(item.Value);
                    }
                    DA.SetData(0, new GH_IdeaModelResult(rhinoResults));
                    // Each RhinoMemberResult returned by GetMemberResults is wrapped in
                    // GH_IdeaMember1dResult for output.
                    DA.SetDataList(1, rhinoResults.GetMemberResults().ConvertAll(delegate (RhinoMemberResult x) { return new GH_IdeaMember1dResult(x); }));
                }
            }
        }

        protected override System.Drawing.Bitmap Icon => VeltaLio.Properties.Resources.checkmark_list_modify;


        public override Guid ComponentGuid => new Guid("{cc4aa0f9-c9fe-46e3-887e-67465b7727c7}");
    }
}
