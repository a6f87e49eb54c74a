/*
 * Creates a RhinoModelResult tied to an optional reference model, with settings for element-based
 * positions, the absolute or relative position mode and the local result system, and outputs it
 * wrapped in GH_IdeaModelResult. Member loading results are added later by the Modify Open Model
 * Result component, which takes this output as its starting point.
 */
using Grasshopper.Kernel;
using Rhino.Geometry;

using System;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Result;
using SyneLin.OpenModel.Model;

using System.Collections.Generic;
using PrideZa.IOM2Rhino;

namespace PrideZa.Grasshopper
{
    public class IomCreateOpenModelResult : GH_Component
    {


        public IomCreateOpenModelResult()
          : base("Create Open Model Result (IOM)", "IOMResults", "Construct IOM Model Results From a List of Member or Element Results", "IDEA StatiCa", "  Open Model")
        {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Open Model Ref (IOM)", "OpenModel", "Reference Open Model for Mapping Member and Load Case References", GH_ParamAccess.item);
            pManager.AddBooleanParameter("By Element", "E", "Loads are provided at Element Positions not by Member PositionsThis is only relavant if Members are built up by multiple elements", GH_ParamAccess.item, false);

            string[] enumNamesAbs;
            int[] enumValuesAbs;
            // Input 2 holds an AbsoluteRelative value with default 1; input 3 below holds a
            // ResultLocalSystemType value with default 0.
            pManager.AddIntegerParameter("Absolute Pos", "A", Tools.ListEnums(typeof(SyneLin.OpenModel.Result.AbsoluteRelative), out enumNamesAbs, out enumValuesAbs), GH_ParamAccess.item, 1);
            pManager[2].AddNamedValuesFromEnum(enumNamesAbs, enumValuesAbs);

            string[] enumNamesPrinciple;
            int[] enumValuesPrinciple;
            pManager.AddIntegerParameter("Principle", "P", Tools.ListEnums(typeof(SyneLin.OpenModel.Result.ResultLocalSystemType), out enumNamesPrinciple, out enumValuesPrinciple), GH_ParamAccess.item, 0);
            pManager[3].AddNamedValuesFromEnum(enumNamesPrinciple, enumValuesPrinciple);

            // The model is optional, so a result can be built without one; in that case null is
            // passed on as the reference model.
            pManager[0].Optional = true;
        }



        public override GH_Exposure Exposure => GH_Exposure.tertiary;

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Open Model Result", "R", "Open Model Result (IOM)", GH_ParamAccess.item);
        }


        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_IdeaModel GH_idModel = null;
            RhinoModel rhinoModel = null;

            DA.GetData(0, ref GH_idModel);
            if (GH_idModel != null)
            {
                rhinoModel = GH_idModel.Value;
            }

            bool byElement = false;
            int enumAbs = 0;
            int enumPrin = 1;

            DA.GetData(1, ref byElement);
            // Index 2 (AbsoluteRelative) is read into enumPrin and index 3 (ResultLocalSystemType)
            // into enumAbs; the casts below pair each variable with its own enum, so every input
            // reaches the constructor as its own type.
            DA.GetData(2, ref enumPrin);
            DA.GetData(3, ref enumAbs);
           
            // The constructor takes the model, the by-element flag, the local system type and then
            // the absolute or relative mode, in that order.
            RhinoModelResult rhinoIomResults = new RhinoModelResult(rhinoModel, byElement, (SyneLin.OpenModel.Result.ResultLocalSystemType)enumAbs, (SyneLin.OpenModel.Result.AbsoluteRelative)enumPrin);
            DA.SetData(0, new GH_IdeaModelResult(rhinoIomResults));
        }

        protected override System.Drawing.Bitmap Icon => VeltaLio.Properties.Resources.document_iom_result;


        public override Guid ComponentGuid => new Guid("{c2af7988-0717-42de-90de-fed3722911f7}");
    }
}
