/*
 * Splits an IOM cut into the object it modifies and the object that does the cutting, and rewraps
 * each one as plate or connected-member goo for the two outputs. Each side is matched on its own,
 * so one output can be filled while the other side adds an error message. Plates and connected
 * members are the only types recognised on either side.
 */
using Grasshopper.Kernel;
using SyneLin.OpenModel;
using VeltaLio.GHGoo;
using VeltaLio.GHGoo.Interfaces;
using VeltaLio.Properties;
using System;
using System.Drawing;
using PrideZa.IOM2Rhino.Interfaces;
using PrideZa.IOM2Rhino.RhinoObjects;
using IConnectedPart = PrideZa.IOM2Rhino.Interfaces.IConnectedPart;

namespace VeltaLio.Components.OpenModelCreate
{
    public class IomCutDeconstruct : GH_Component
    {
        public IomCutDeconstruct() : base("Deconstruct Cut (IOM)", "DecCon", "Deconstruct an IOM Cut", "IDEA StatiCa", "  Open Model Create")
        {
        }
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Cut", "C", "IOM Cut to Deconstruct",GH_ParamAccess.item);
        }

        public override GH_Exposure Exposure => GH_Exposure.quinary | GH_Exposure.obscure;

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Modified Object", "M", "Object which is being Modified by Cut",GH_ParamAccess.item);
            pManager.AddGenericParameter("Cutting Object", "C", "Object which is Cut",GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {

            // null! only satisfies nullable analysis; cut is read only after GetData returns true.
            GH_IdeaCut cut = null!;

            if (DA.GetData(0, ref cut))
            {

                ICuttingObject cuttingObject = cut.Value.CuttingObject;
                // Output 0 takes ModifedObject and output 1 takes CuttingObject; both come back as
                // ICuttingObject and are then tested for concrete Rhino types.
                ICuttingObject modifiedObject = cut.Value.ModifedObject;
                
                //modified object
                if (modifiedObject is RhinoPlate plateModified)
                    DA.SetData(0, new GH_IdeaPlate(plateModified));
                else if (modifiedObject is RhinoConnectedMember memberModified)
                    DA.SetData(0, new GH_IdeaConnectedMember(memberModified));
                else
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Cutting Object not supported");
                
                //Cutting Object
                if (cuttingObject is RhinoPlate plateCut)
                    DA.SetData(1, new GH_IdeaPlate(plateCut));
                else if (cuttingObject is RhinoConnectedMember memberCut)
                    DA.SetData(1, new GH_IdeaConnectedMember(memberCut));
                else
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Cutting Object not supported");

            }
        }

        protected override Bitmap Icon => Resources.cut_wrench;

        public override Guid ComponentGuid => new Guid("4566FBB2-F75A-42FE-8A9D-EDE679760383");
    }
}
