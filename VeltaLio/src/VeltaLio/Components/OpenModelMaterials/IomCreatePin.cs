/*
 * Collects a name, a material and pin geometry into a RhinoPin, then outputs it wrapped as
 * GH_IdeaPin for use in connection data. The geometry covers diameter, hole diameter, cap settings
 * and overlap. Each numeric and boolean input has a default, so with the name and material wired
 * the pin is fully defined.
 */
using Grasshopper.Kernel;

using PrideZa.Grasshopper;

using SyneLin.OpenModel;

using VeltaLio.Properties;

using System;
using VeltaLio.GHGoo;
using PrideZa.IOM2Rhino.RhinoObjects;
using PrideZa.IOM2Rhino.Factories;

namespace VeltaLio.Components.OpenModelMaterials
{
    public class IomCreatePin : GH_Component
    {
        public IomCreatePin() : base("Create Pin (IOM)", "Pin",
            "Create an IOM Pin Data which can be Applied to an IOM Connection Data", "IDEA StatiCa", "  Materials")
        {
        }

        public override GH_Exposure Exposure => GH_Exposure.secondary;

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddTextParameter("Name", "N", "Name of Pin", GH_ParamAccess.item);
            pManager.AddGenericParameter("Material", "M", "Material of Pin", GH_ParamAccess.item);
            // The defaults give a hole 0.002 larger than the pin (0.022 against 0.020) and a cap
            // twice the pin diameter (0.040). All values are in whatever length unit the inputs
            // use.
            pManager.AddNumberParameter("Diameter", "D", "Diameter of Pin", GH_ParamAccess.item, 0.020);
            pManager.AddNumberParameter("Hole Diameter", "H", "Diameter of Hole in Pin", GH_ParamAccess.item, 0.022);
            pManager.AddBooleanParameter("Has Pin Cap", "C", "Has Pin Cap", GH_ParamAccess.item, true);
            pManager.AddNumberParameter("Pin Cap Diameter", "CD", "Diameter of Pin Cap", GH_ParamAccess.item, 0.040);
            pManager.AddNumberParameter("Pin Cap Thickness", "CT", "Thickness of Pin Cap", GH_ParamAccess.item, 0.003);
            // Overlap defaults to 0, and the cap thickness default of 0.003 applies only when Has
            // Pin Cap is true in whatever way RhinoPin uses it.
            pManager.AddNumberParameter("Pin Overlap", "O", "Overlap of Pin Cap", GH_ParamAccess.item, 0);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Pin", "P", "Open Model Pin to be added to Connection Data.", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_IdeaMaterial material = null;
            double diameter = 0;
            double holdDiameter = 0.0;
            bool hasPinCap = false;
            double pinCapDiameter = 0;
            double pinCapThickness = 0;
            double overlap = 0;
            string name = "";

            // GetData results are ignored. Inputs with registered defaults supply those values,
            // while an unwired name leaves the empty string assigned above.
            DA.GetData(0, ref name);
            DA.GetData(1, ref material);
            DA.GetData(2, ref diameter);
            DA.GetData(3, ref holdDiameter);
            DA.GetData(4, ref hasPinCap);
            DA.GetData(5, ref pinCapDiameter);
            DA.GetData(6, ref pinCapThickness);
            DA.GetData(7, ref overlap);

            // Arguments follow the input order, apart from the last one, which is fixed to false
            // and has no input controlling it.
            var rhinoPin = new RhinoPin(name, material.Value, diameter, holdDiameter,
                                        hasPinCap, pinCapDiameter, pinCapThickness, overlap, false);

            // The pin is output as GH_IdeaPin goo, the form expected by components that add pins
            // to connection data.
            DA.SetData(0, new GH_IdeaPin(rhinoPin));
        }

        protected override System.Drawing.Bitmap Icon => Resources.pin_add;

        public override Guid ComponentGuid => new Guid("{4B905A51-E7B5-4BA0-A32A-04FB4DC8D1DE}");
    }
}
