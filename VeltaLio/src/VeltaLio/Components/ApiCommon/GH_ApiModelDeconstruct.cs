using System;
using System.Linq;


using VeltaLio.Components;

using Grasshopper.Kernel;
using System.Drawing;
using VeltaLio.Properties;

namespace VeltaLio.Components.ApiCommon
{
    public class GH_ApiModelDeconstruct : GH_ApiModelComponentBase
    {


        public GH_ApiModelDeconstruct() : base("Deconstruct Object", "Deconstruct", "Automatically Deconstruct Model")
        {

        }

        protected override ParamCreationSettings InputSettings => new(false);

        protected override ParamCreationSettings OutputSettings => new(true) { StartIndex = 0 };

        public override GH_Exposure Exposure => GH_Exposure.septenary;

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Object", "O", "Input object to be deconstructed", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            //empty, because creation is done inside solve instance
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            dynamic input = null;
            DA.GetData(0, ref input);

            if(DA.Iteration == 0)//ensure this is done only once
            {
                //protects from setting empty input, i.e. resetting
                if (input == null)
                {
                    return;
                }

                //if the parameters have been already been set, protects from changing type of input
               if (!parametersSet)
                {
                    dataType = input.GetType();
                }
                else if (dataType != input.GetType())
                {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Different input type! Please create a new component. Ensure all inputs are of the same type.");
                return;
                }
            }
            //create callback or not
            if (!parametersSet && dataType != null && DA.Iteration == 0)
            {
                OnPingDocument().ScheduleSolution(5, (d) => {//schedule solution so the component is set up and cofigured
                    SetInputAndOutputParameters(dataType, InputSettings, OutputSettings, false);
                });

                parametersSet = true;
            }
            else//solve instance	
            {
                AssignOutputValue(DA, input);
            }
        }


        public override Guid ComponentGuid => new Guid("{07aa0596-2f87-4df1-992f-ff6d59701114}");

        protected override Bitmap Icon => Resources.object_deconstruct;
    }
}
