/*
 * Grasshopper component that builds a RhinoCut describing how one connection object is cut by
 * another, and outputs it wrapped in GH_IdeaCut. SolveInstance first unwraps the modified and
 * cutting inputs into ICuttingObject values and stops with a warning if either is not a supported
 * type. It then reads the integer menu choices and casts them to CutMethod, CutOrientation and
 * CutPart. These go to the RhinoCut constructor with the extend flag, offset, optional weld
 * property and name. Input indices in SolveInstance follow the registration order, so adding or
 * moving an input means renumbering both.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Plugin;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Model;
using PrideZa.Grasshopper;
using PrideZa.IOM2Rhino.Interfaces;
using PrideZa.IOM2Rhino.OpenModelRS;
using PrideZa.IOM2Rhino.RhinoObjects;
using VeltaLio.GHGoo;
using VeltaLio.GHGoo.Interfaces;

namespace VeltaLio.Components.OpenModelCreate
{
    public class IomCreateCut : GH_Component
    {
        public IomCreateCut() : base("Create Cut (IOM)", "Cut", "Create a Cut between a Connection Parts", "IDEA StatiCa", "  Open Model Create") { }
        /// <summary>
        /// Fifth toolbar section of the category.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.quinary;
        #region INPUTS & OUTPUTS :
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Modified Object", "M", "Member or Plate to be Modified by the Cut.", GH_ParamAccess.item);
            pManager.AddGenericParameter("Cutting Object", "C", "Member or Plate which is used to base cutting of Member", GH_ParamAccess.item);
            // ListEnums returns the description text for the input and fills options and
            // optionValues, which the next line turns into a named-value menu; the default 0
            // selects the enum member whose value is 0.
            pManager.AddIntegerParameter("Cut Method", "M", PrideZa.Grasshopper.Tools.ListEnums(typeof(CutMethod), out string[] options, out int[] optionValues), GH_ParamAccess.item, 0);
            pManager[2].AddNamedValuesFromEnum(options, optionValues);
            pManager.AddBooleanParameter("Extend Member", "E", "Add an extend functionn working with the cut", GH_ParamAccess.item, false);

            pManager.AddIntegerParameter("Cut Orientation", "O", PrideZa.Grasshopper.Tools.ListEnums(typeof(CutOrientation), out string[] cutOrientationOptions, out int[] cutOrientationValues), GH_ParamAccess.item, 0);
            pManager[4].AddNamedValuesFromEnum(cutOrientationOptions, cutOrientationValues);
            // Cut Part defaults to 1 rather than 0, so an unconnected input selects the CutPart
            // member with value 1.
            pManager.AddIntegerParameter("Cut Part", "P", PrideZa.Grasshopper.Tools.ListEnums(typeof(CutPart), out string[] cutPartOptions, out int[] cutPartValues), GH_ParamAccess.item, 1);
            pManager[5].AddNamedValuesFromEnum(cutPartOptions, cutPartValues);
            pManager.AddNumberParameter("Offset", "O", "Cut Offset", GH_ParamAccess.item, 0.0);
            // Only the weld property is marked optional; every other input either has a default
            // value or must be supplied.
            pManager.AddGenericParameter("Weld Prop", "P", " Optional Weld Property to be applied to Weld", GH_ParamAccess.item); pManager[7].Optional = true;
            pManager.AddTextParameter("Name", "N", "Name of Cut", GH_ParamAccess.item, "");



        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.Register_GenericParam("Cut", "C", "Member or Plate Cut To Be provided into Connection Component");
        }
        #endregion
        #region METHODS :
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // Input Data
            IGH_Goo modifiedObjectGoo = null;
            IGH_Goo cuttingObjectGoo = null;
            ICuttingObject modifiedObject = null;
            ICuttingObject cuttingObject = null;

            bool extend = false;
            // Get the Data
            DA.GetData(0, ref modifiedObjectGoo);
            DA.GetData(1, ref cuttingObjectGoo);

            // Get Modified Object
            switch (modifiedObjectGoo)
            {
                case GH_IdeaPlate plateGoo:
                    modifiedObject = plateGoo.Value;
                    break;

                case GH_IdeaConnectedMember memberGoo:
                    modifiedObject = memberGoo.Value;
                    break;

                case GH_IdeaStiffeningMember stiffMemberGoo:
                    modifiedObject = stiffMemberGoo.Value;
                    break;

                // Pattern cases never match null, so an unconnected or unsupported input lands
                // here and the solve ends with a warning and no output.
                default:
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Provide Plate or Connected Member");
                    return;
            }

            // Get Cutting Object
            switch (cuttingObjectGoo)
            {
                case GH_IdeaPlate cuttingPlateGoo:
                    cuttingObject = cuttingPlateGoo.Value;
                    break;

                case GH_IdeaConnectedMember cuttingMemberGoo:
                    cuttingObject = cuttingMemberGoo.Value;
                    break;

                case GH_IdeaStiffeningMember cuttingStiffMemberGoo:
                    cuttingObject = cuttingStiffMemberGoo.Value;
                    break;

                // The cutting object also accepts negative volume members, which the modified
                // object does not.
                case GH_IdeaNegativeVolumeMember cuttingNegVolMemberGoo:
                    cuttingObject = cuttingNegVolMemberGoo.Value;
                    break;

                default:
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Provide Plate or Connected Member");
                    return;
            }

            // Get Operational Values
            int cutMethodIndex = 0;
            // The three integers read here and below are cast directly to CutMethod,
            // CutOrientation and CutPart when the cut is created, so they carry the enum values
            // offered by the input menus.
            DA.GetData(2, ref cutMethodIndex);

            extend = false;
            DA.GetData(3, ref extend);

            int cutOrientationIndex = 0;
            DA.GetData(4, ref cutOrientationIndex);

            int cutPartIndex = 0;
            DA.GetData(5, ref cutPartIndex);

            double cutOffset = 0;
            DA.GetData(6, ref cutOffset);


            // Get Weld Property
            GH_IdeaWeldProp weldPropGoo = null;
            RhinoWeld.RhinoWeldProperty weldProperty = null;
            bool isWeldProperty = false;
            // isWeldProperty is true only when index 7 delivered data; otherwise a null property
            // is passed with the flag false.
            if (DA.GetData(7, ref weldPropGoo))
            {
                isWeldProperty = true;
                weldProperty = weldPropGoo.Value;
            }

            string name = "";
            DA.GetData(8, ref name);


            // Create Cut
            var cut = new RhinoCut(modifiedObject, cuttingObject, (CutMethod)cutMethodIndex, extend,
                (CutOrientation)cutOrientationIndex, (CutPart)cutPartIndex,
                cutOffset, isWeldProperty, weldProperty, name);

            // Set Output Data
            DA.SetData(0, new GH_IdeaCut(cut));
        }
        #endregion
        public override Guid ComponentGuid
        {
            get
            {
                // Grasshopper identifies this component in saved definitions by this GUID; keep it
                // fixed.
                return new Guid("{48f3fdea-ea18-4bfe-b04f-56b44e62aee6}");
            }
        }
        protected override Bitmap Icon
        {
            get { return Properties.Resources.cut_add; }
        }
    }
}
