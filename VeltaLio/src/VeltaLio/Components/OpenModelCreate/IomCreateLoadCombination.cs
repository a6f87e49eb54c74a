/*
 * Builds one load combination from a name, a list of combination items and an optional
 * description, and outputs it wrapped for Grasshopper. The items come from the combination item
 * component, and that component also accepts combinations, so combinations can be nested.
 */
using Grasshopper.Kernel;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo;
using System;
using System.Collections.Generic;


namespace VeltaLio.Components.OpenModelCreate
{
    public class IomCreateLoadCombination : GH_Component
    {

        public IomCreateLoadCombination()
          : base("Create Load Combination (IOM)", "IOM Load Combination", 
              "Create a Load Group. Load Groups can be used to Generate Enveloped Load Combinations",
              "IDEA StatiCa", "  Open Model Create")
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

            List<GH_IdeaLoadCombinationItem> combinationItems = new List<GH_IdeaLoadCombinationItem>();

            // The return value is not checked, so if no name is read, name stays empty.
            DA.GetData(0,ref name);
            // Nothing is output unless the item list is read, and the description is only fetched
            // after that.
            if (DA.GetDataList(1,combinationItems)){
                DA.GetData(2, ref description);
                
                // Each wrapped item is unwrapped through Value before being handed to the
                // combination.
                RhinoLoadCombination loadCombination = new RhinoLoadCombination(0, name, combinationItems.ConvertAll(x => x.Value),description);

                DA.SetData(0, new GH_IdeaLoadCombination(loadCombination));
            }

            
            
        }

        protected override System.Drawing.Bitmap Icon => Properties.Resources.suma_add;

        public override Guid ComponentGuid
        {
            // Grasshopper uses this GUID to find the component in saved definitions, so it must
            // not change.
            get { return new Guid("{aeb7cabc-5845-4840-9e8c-fcb318ae4a5f}"); }
        }
    }
}
