/*
 * Merges member loading results into an IOM model result and outputs both the merged result and
 * its per-member results. An existing result from the first input is wrapped in a
 * RhinoModelResult, or one is built from null when none is given. Each member loading result is
 * then passed to AddorUpdateMemberLoadingResult in input order. Both outputs are read from that
 * same RhinoModelResult after the loop.
 */
using PrideZa.Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo;
using System.Collections.Generic;


namespace VeltaLio.Components.OpenModel
{
    public class IomModifyOpenModelResult : GH_Component
    {
        public IomModifyOpenModelResult()
          : base("Modify Open Model Result (IOM)", "IOMResults",
              "Construct IOM Model Results From a List of Member or Element Results",
              "IDEA StatiCa", "   Open Model")
        {

        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Open Model Result", "Results", "Existing Open Model Result", GH_ParamAccess.item);
            pManager.AddGenericParameter("Member1D Loading Results", "1DResult", "Member 1D Result to Add or Update in Open Model Result", GH_ParamAccess.list);
            // Flattening turns any data tree on this input into one list, so a single solve
            // receives every member result at once.
            pManager[1].DataMapping = GH_DataMapping.Flatten;
            pManager[0].Optional = true;
        }

        /// <summary>
        /// The component sits in the tertiary section, and being obscure it shows only in the
        /// dropdown panel, not on the ribbon itself.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.tertiary | GH_Exposure.obscure;
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Open Model Result", "R", "Open Model Result (IOM)", GH_ParamAccess.item);
            pManager.AddGenericParameter("Member 1d Results", "M", "Compiled Member Results. Member results contain results for all Loading", GH_ParamAccess.list);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            List<GH_IdeaMember1dLoadingResult> oMemResults = new List<GH_IdeaMember1dLoadingResult>();
            GH_IdeaModelResult oModelRes = null;

            // Without an existing result, a new one is made from the member results.
            RhinoModelResult modelResult = DA.GetData<GH_IdeaModelResult>(0, ref oModelRes) ? new RhinoModelResult(oModelRes.Value) : new RhinoModelResult((SyneLin.OpenModel.Result.OpenModelResult)null);

            // GetDataList returns false when no member results arrive, and both outputs are then
            // left unset even if an existing model result was supplied.
            if (DA.GetDataList<GH_IdeaMember1dLoadingResult>(1, oMemResults))
            {
                foreach (GH_IdeaMember1dLoadingResult memResult in oMemResults)
                {
                    // Add our result, Should overwrite our result                     
                    modelResult.AddorUpdateMemberLoadingResult(memResult.Value);
                }
                DA.SetData(0, new GH_IdeaModelResult(modelResult));
                // The second output is read from modelResult after the merge loop, with each entry
                // wrapped as a GH_IdeaMember1dResult.
                DA.SetDataList(1, modelResult.GetMemberResults().ConvertAll(x => new GH_IdeaMember1dResult(x)));
            }
        }

        protected override System.Drawing.Bitmap Icon => Properties.Resources.checkmark_list_modify;

        public override System.Guid ComponentGuid => new System.Guid("{cc4aa0f9-c9fe-46e3-887e-67465b7727c7}");
    }
}
