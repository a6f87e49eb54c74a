/*
 * Pairs a load case or a load combination with a coefficient to form a RhinoLoadCombinationItem
 * for the Create Load Combination component. The input is read through the IGH_IdeaLoading
 * interface, and its concrete wrapper type decides which RhinoLoadCombinationItem constructor is
 * used.
 */
using Grasshopper.Kernel;
using Rhino.Geometry;

using System;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Result;
using SyneLin.OpenModel.Model;

using PrideZa.IOM2Rhino;

namespace PrideZa.Grasshopper
{
    public class IomCreateLoadCombinationItem : GH_Component
    {


        public IomCreateLoadCombinationItem()
          : base("Load Combination Item (IOM)", "CombiItem", "Create a Load Combination Item.", "IDEA StatiCa", "  Open Model Create")
        {
        }

        public override GH_Exposure Exposure => GH_Exposure.tertiary;

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Case Or Combination", "L", "IOM Load Case or Combination", GH_ParamAccess.item);
            // The default of 1.0 takes the loading at full value when no coefficient is connected.
            pManager.AddNumberParameter("Coefficient ", "C", "Coefficient of Load Case or Load Combination", GH_ParamAccess.item, 1.0);
            
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Combination Item", "I", "Load Combination Item to be Added to a Load Combination", GH_ParamAccess.item);
        }


        protected override void SolveInstance(IGH_DataAccess DA)
        {
            IGH_IdeaLoading loading = null;

            if (DA.GetData(0, ref loading))
            {
                double coefficient = 1.0;
                DA.GetData(1, ref coefficient);

                // Only these two wrapper types are handled; any other IGH_IdeaLoading leaves the
                // output empty and raises no runtime message.
                if (loading is GH_IdeaLoadCase)
                {
                    DA.SetData(0, new GH_IdeaLoadCombinationItem(new RhinoLoadCombinationItem(((GH_IdeaLoadCase)loading).Value, coefficient)));
                }
                else if (loading is GH_IdeaLoadCombination)
                {
                    DA.SetData(0, new GH_IdeaLoadCombinationItem(new RhinoLoadCombinationItem(((GH_IdeaLoadCombination)loading).Value, coefficient)));
                }

            }
        }

        protected override System.Drawing.Bitmap Icon => VeltaLio.Properties.Resources.suma_n;


        public override Guid ComponentGuid => new Guid("{7a70c82f-ed12-450c-858f-a4d09f58907a}");
    }
}
