/*
 * Grasshopper component that turns a name, a load group, three enum choices and a description into
 * a RhinoLoadCase and outputs it wrapped in GH_IdeaLoadCase. RegisterInputParams fixes the input
 * order 0 to 5, and SolveInstance reads the same indices, so the two must change together. The
 * three integer inputs become dropdowns built from the IdeaRS loading enums by Tools.ListEnums,
 * and the chosen values are cast straight back to those enums.
 */
using Grasshopper;
using Grasshopper.Kernel;
using Rhino.Geometry;
using System;
using System.ComponentModel;
using Rhino.Geometry;
using PrideZa.IOM2Rhino;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel;


namespace PrideZa.Grasshopper
{
    /// <summary>
    /// Create a load case based on the IOM LoadCase Type
    /// </summary>
    public class IomCreateLoadCase : GH_Component
    {
      

        public IomCreateLoadCase()
          : base("Create Load Case (IOM)", "LoadCase", "Create a Load Case.", "IDEA StatiCa", "  Open Model Create")
        {
        }

        public override GH_Exposure Exposure => GH_Exposure.tertiary;

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddTextParameter("Name", "N", "Name of Load Group", GH_ParamAccess.item);
            pManager.AddGenericParameter("Load Group", "G", "Load Group Associated with Load Case", GH_ParamAccess.item);
           
            string[] enumNames;
            int[] enumValues;
            // Tools.ListEnums returns the text used as this parameter's description and fills the
            // name and value arrays that the next line turns into dropdown entries; pManager[2]
            // refers to this parameter only because it is the third one added.
            pManager.AddIntegerParameter("Load Case Type", "T", Tools.ListEnums(typeof(SyneLin.OpenModel.Loading.LoadCaseType), out enumNames, out enumValues), GH_ParamAccess.item);
            pManager[2].AddNamedValuesFromEnum(enumNames, enumValues);

            string[] subTypenames;
            int[] subTypevalues;
            // Unlike the load case type, the sub type and variable type carry defaults (9 and 0),
            // so they may be left unconnected.
            pManager.AddIntegerParameter("Load Case Sub Type", "ST", Tools.ListEnums(typeof(SyneLin.OpenModel.Loading.LoadCaseSubType), out subTypenames, out subTypevalues), GH_ParamAccess.item, 9);
            pManager[3].AddNamedValuesFromEnum(subTypenames, subTypevalues);

            string[] variableTypenames;
            int[] variabletypevalues;
            pManager.AddIntegerParameter("Load Case Variable Type", "VT", Tools.ListEnums(typeof(SyneLin.OpenModel.Loading.VariableType), out variableTypenames, out variabletypevalues), GH_ParamAccess.item, 0);
            pManager[4].AddNamedValuesFromEnum(variableTypenames, variabletypevalues);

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

            // The name is the gate: without a name, no load case is output for this solve.
            if (DA.GetData(0, ref name))
            {
                if (!DA.GetData(1, ref loadGroup) || loadGroup == null) return;
                int caseType = 0;
                int caseSubType = 0;
                int caseVarType = 0;
                string caseDescription = "";

                DA.GetData(2, ref caseType);
                DA.GetData(3, ref caseSubType);
                DA.GetData(4, ref caseVarType);
                DA.GetData(5, ref caseDescription);

                // The id is passed as 0, and each integer is cast without a range check, so a
                // number that is not a defined member passes through as an undefined enum value.
                RhinoLoadCase rhinoLoadCase = new RhinoLoadCase(0, name, loadGroup.Value, (SyneLin.OpenModel.Loading.LoadCaseType)caseType, (SyneLin.OpenModel.Loading.LoadCaseSubType)caseSubType, (SyneLin.OpenModel.Loading.VariableType)caseVarType, caseDescription);
                DA.SetData(0, new GH_IdeaLoadCase(rhinoLoadCase));



            }
        }

        protected override System.Drawing.Bitmap Icon => VeltaLio.Properties.Resources.load_add;


        public override Guid ComponentGuid => new Guid("{02e81738-268b-4f07-89e6-e4842fd5314c}");
    }
}
