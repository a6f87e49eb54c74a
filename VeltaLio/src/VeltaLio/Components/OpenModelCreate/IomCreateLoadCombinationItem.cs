/*
 * Pairs a load case or a load combination with a coefficient to make one combination item, which
 * the load combination component collects into its list. The input arrives through a shared
 * loading interface, and its concrete type decides how the value is unwrapped.
 */
using Grasshopper.Kernel;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo;
using System;


namespace VeltaLio.Components.OpenModelCreate
{
    public class IomCreateLoadCombinationItem : GH_Component
    {
        public IomCreateLoadCombinationItem()
          : base("Load Combination Item (IOM)", "CombiItem",
              "Create a Load Combination Item.",
              "IDEA StatiCa", "  Open Model Create")
        {
        }

        public override GH_Exposure Exposure => GH_Exposure.tertiary;

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Case Or Combination", "L", "IOM Load Case or Combination", GH_ParamAccess.item);
            // Defaults to 1, so an unconnected input gives a coefficient of 1.
            pManager.AddNumberParameter("Coefficient ", "C", "Coefficient of Load Case or Load Combination", GH_ParamAccess.item, 1);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Combination Item", "I", "Load Combination Item to be Added to a Load Combination", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GHGoo.Interfaces.IGH_IdeaLoading ideaLoadCase = null;
            
            // With no case or combination on the input, the component outputs nothing.
            if (DA.GetData(0,ref ideaLoadCase))
            { 
                double coef = 1;

                DA.GetData(1, ref coef);

                // Only these two wrapper types are handled, and any other object leaves the output
                // unset. For example, a load case with coefficient 1.35 yields an item holding
                // that case and 1.35.
                if(ideaLoadCase is GH_IdeaLoadCase)
                {
                    DA.SetData(0, new GH_IdeaLoadCombinationItem(new RhinoLoadCombinationItem(((GH_IdeaLoadCase)ideaLoadCase).Value, coef)));
                }
                else if (ideaLoadCase is GH_IdeaLoadCombination)
                {
                    DA.SetData(0, new GH_IdeaLoadCombinationItem(new RhinoLoadCombinationItem(((GH_IdeaLoadCombination)ideaLoadCase).Value, coef)));
                }
            }
        }

        protected override System.Drawing.Bitmap Icon => Properties.Resources.suma_n;

        public override Guid ComponentGuid
        {
            get { return new Guid("{7a70c82f-ed12-450c-858f-a4d09f58907a}"); }
        }
    }
}
