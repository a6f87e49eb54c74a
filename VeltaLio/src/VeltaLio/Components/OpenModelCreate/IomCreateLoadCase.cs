/*
 * Grasshopper component that creates a RhinoLoadCase from a name, a load group and three enum
 * choices, and outputs it wrapped in GH_IdeaLoadCase. The enum inputs are integer parameters whose
 * menus come from LoadCaseType, LoadCaseSubType and VariableType, and SolveInstance casts the
 * chosen integers back to those enums.
 */
using Grasshopper.Kernel;
using PrideZa.Grasshopper;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo;
using SyneLin.OpenModel.Loading;
using System;

using System.Linq.Expressions;

namespace VeltaLio.Components.OpenModelCreate
{
    public class IomCreateLoadCase : GH_Component
    {
        public IomCreateLoadCase()
          : base("Create Load Case (IOM)", "LoadCase",
              "Create a Load Case.",
              "IDEA StatiCa", "  Open Model Create")
        {
        }

        /// <summary>
        /// Third toolbar section of the category.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.tertiary;

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddTextParameter("Name", "N", "Name of Load Group", GH_ParamAccess.item);
            pManager.AddGenericParameter("Load Group", "G", "Load Group Associated with Load Case", GH_ParamAccess.item);

            // The defaults are the integer values of Basic, Dead and Fixed, so an unconnected menu
            // input still yields a defined enum member.
            pManager.AddIntegerParameter("Load Case Type", "T", Tools.ListEnums(typeof(LoadCaseType), out string[] nLCType, out int[] vLCType), GH_ParamAccess.item, (int)LoadCaseType.Basic);
            pManager[2].AddNamedValuesFromEnum(nLCType, vLCType);

            pManager.AddIntegerParameter("Load Case Sub Type", "ST", Tools.ListEnums(typeof(LoadCaseSubType), out string[] nLCSType, out int[] vLCSType), GH_ParamAccess.item, (int)LoadCaseSubType.Dead);
            pManager[3].AddNamedValuesFromEnum(nLCSType, vLCSType);

            pManager.AddIntegerParameter("Load Case Variable Type", "VT", Tools.ListEnums(typeof(VariableType), out string[] nLCVType, out int[] vLCVType), GH_ParamAccess.item, (int)VariableType.Fixed);
            pManager[4].AddNamedValuesFromEnum(nLCVType, vLCVType);
            pManager.AddTextParameter("Description", "D", "Load Case Description", GH_ParamAccess.item, "");
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Load Case", "R", "Open Model Load Case", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            string name = "";
            GH_IdeaLoadGroup loadGroup = null;

            // Nothing is output unless a name arrives; a missing or null load group also ends the
            // solve silently, without a runtime message.
            if(DA.GetData(0,ref name)){
                if (!DA.GetData(1, ref loadGroup) || loadGroup == null) return;

                int type = 0, subType = 0, varType = 0;
                string description = "";

                DA.GetData(2, ref type);
                DA.GetData(3, ref subType);
                DA.GetData(4, ref varType);

                DA.GetData(5, ref description);
                
                
                // The load case is created with id 0, and the load group's inner value, not its
                // Grasshopper wrapper, is handed on.
                RhinoLoadCase rLoadCase = new RhinoLoadCase(0, name, loadGroup.Value, (LoadCaseType)type, (LoadCaseSubType)subType,(VariableType)varType,description);

                DA.SetData(0, new GH_IdeaLoadCase(rLoadCase));
            }


            

            
            
        }

        protected override System.Drawing.Bitmap Icon => Properties.Resources.load_add;

        public override Guid ComponentGuid
        {
            // Identifies the component in saved definitions; changing it breaks files that already
            // use it.
            get { return new Guid("{02e81738-268b-4f07-89e6-e4842fd5314c}"); }
        }
    }
}
