/*
 * Builds a RhinoLoadCombination from a name, a list of combination items and a description, and
 * outputs it wrapped in GH_IdeaLoadCombination. The items come from the Load Combination Item
 * component, which pairs a load case or a combination with a coefficient.
 */
using Grasshopper.Kernel;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using PrideZa.IOM2Rhino;
using SyneLin.OpenModel;

namespace PrideZa.Grasshopper
{
    /// <summary>
    /// Create a Load Combination Based on the IOM Load Combination Type
    /// </summary>
    public class IomCreateLoadCombination : GH_Component
    {
      

        public IomCreateLoadCombination()
          : base("Create Load Combination (IOM)", "IOM Load Combination", "Create a Load Group. Load Groups can be used to Generate Enveloped Load Combinations", "IDEA StatiCa","  Open Model Create")
        {
        }

        public override GH_Exposure Exposure => GH_Exposure.tertiary;

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddTextParameter("Name", "N", "Name of Load Combination", GH_ParamAccess.item);
            pManager.AddGenericParameter("Combination Items", "I", "Load Load Combination Items", GH_ParamAccess.list);
            pManager.AddTextParameter("Description", "D", "Load Case Description", GH_ParamAccess.item, "");

        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Load Combination", "LC", "Open Model Load Combination", GH_ParamAccess.item);
        }

       
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            string name = "";
            string description = "";
            List<GH_IdeaLoadCombinationItem> combinatorItems = new List<GH_IdeaLoadCombinationItem>();

            // The result of this read is not checked, so a missing name leaves an empty string and
            // does not stop the solve.
            DA.GetData(0, ref name);

            // GetDataList returns false when the items input holds no data, and then nothing is
            // output.
            if (DA.GetDataList(1, combinatorItems))
            {
                DA.GetData(2, ref description);

                // ConvertAll unwraps each Grasshopper wrapper to its RhinoLoadCombinationItem and
                // keeps the list order; the combination id is passed as 0.
                DA.SetData(0, new GH_IdeaLoadCombination(new RhinoLoadCombination( 0, name, combinatorItems.ConvertAll(delegate (GH_IdeaLoadCombinationItem x) { return x.Value; }), description)));

            }
        }

        protected override System.Drawing.Bitmap Icon => VeltaLio.Properties.Resources.suma_add;


        public override Guid ComponentGuid => new Guid("{aeb7cabc-5845-4840-9e8c-fcb318ae4a5f}");
    }
}
