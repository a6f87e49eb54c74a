/*
 * Takes a cut wrapper and recovers its two parts, wrapping each again for the canvas. The modified
 * and cutting objects are read as ICuttingObject and tested by concrete type: a RhinoPlate becomes
 * plate goo and a RhinoConnectedMember becomes connected-member goo. Each output is resolved
 * separately, so one unsupported part reports an error while the other can still be output.
 */
using Grasshopper.Kernel;
using System;
using SyneLin.OpenModel;
using Rhino.Geometry;
using System.Drawing;
using IOMConnection = SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Structure;
using SyneLin.OpenModel.Connection;

namespace PrideZa.Grasshopper
{
    public class IomCutDeconstruct : GH_Component
    {
        public IomCutDeconstruct()
          : base("Deconstruct Cut (IOM)", "DecCon",
            "Deconstruct an IOM Cut",
            "IDEA StatiCa", "  Open Model Create")
        {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Cut", "C", "IOM Cut to Deconstruct", GH_ParamAccess.item);
        }

        public override GH_Exposure Exposure => GH_Exposure.quinary | GH_Exposure.obscure;
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Modified Object", "M", "Object which is being Modified by Cut", GH_ParamAccess.item);
            pManager.AddGenericParameter("Cutting Object", "C", "Object which is Cut", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_IdeaCut cut = null;
            // The cut wrapper is read by parameter name, so this name has to match the input
            // registered as Cut.
            if (!DA.GetData<GH_IdeaCut>("Cut", ref cut) || cut == null)
                return;
            ICuttingObject co = cut.Value.CuttingObject;
            ICuttingObject mo = cut.Value.ModifedObject;
            // Plate is tested first, and the connected-member test runs only when this as-cast
            // gives null. Any other type reaches the error branch.
            PrideZa.IOM2Rhino.RhinoPlate moPlate = mo as PrideZa.IOM2Rhino.RhinoPlate;
            if (moPlate != null)
            {
                DA.SetData("Modified Object", new GH_IdeaPlate(moPlate));
            }
            else if (mo as PrideZa.IOM2Rhino.RhinoConnectedMember is PrideZa.IOM2Rhino.RhinoConnectedMember moCm)
            {
                DA.SetData("Modified Object", new GH_IdeaConnectedMember(moCm));
            }
            else
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Cutting Object not supported");
            }


            // The cutting object goes through the same two tests. The output names given to
            // SetData must match those registered in RegisterOutputParams.
            PrideZa.IOM2Rhino.RhinoPlate coPlate = co as PrideZa.IOM2Rhino.RhinoPlate;
            if (coPlate != null)
            {

                DA.SetData("Cutting Object", new GH_IdeaPlate(coPlate));
            }
            else if (co as PrideZa.IOM2Rhino.RhinoConnectedMember is PrideZa.IOM2Rhino.RhinoConnectedMember coCm)
            {
                DA.SetData("Cutting Object", new GH_IdeaConnectedMember(coCm));
            }
            else
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Cutting Object not supported");
            }
        }

        protected override Bitmap Icon => VeltaLio.Properties.Resources.cut_wrench;
        public override System.Guid ComponentGuid => new Guid("4566FBB2-F75A-42FE-8A9D-EDE679760383");
    }
}
