/*
 * Builds an IOM reference element from an identifier, an identifier type and an optional type
 * name, and outputs it wrapped as a GH_IdeaReferenceElement. The three inputs are read once per
 * solve and passed straight to the RhinoReferenceElement constructor with no checks.
 */
using PrideZa.Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PrideZa.IOM2Rhino.RhinoObjects;
using PrideZa.IOM2Rhino.RhinoObjects.Enums;
using VeltaLio.GHGoo;
using System;


namespace VeltaLio.Components.OpenModel
{
    public class IomReference : GH_Component
    {
        public IomReference()
          : base("Create Reference (IOM)", "Reference",
              "IOM Reference Element can be used to reference an existing object by Name, Id. " + 
              "The reference object should be inferred from the resulting Input, however can be forced for overloaded inputs",
              "IDEA StatiCa", "   Open Model")
        {

        }
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddTextParameter("Identifier", "I", 
                "The Object Identifier. Id, Name, Uid",
                GH_ParamAccess.item);

            // The integer defaults to 1 and is later cast to ReferenceType.
            pManager.AddIntegerParameter("Identifier Type", "T", 
                "Type Of the Reference Element Identifier. Default to Name. If Id should be referenced, please include the integer only",
                GH_ParamAccess.item, 1);
            pManager[1].AddNamedValuesFromEnum(typeof(ReferenceType));
            // Its default is an empty string, so when this input is left unset the type name
            // reaches the constructor empty.
            pManager.AddTextParameter("Ref Type Name", "R",
                "[Optional] Reference Type which relates to the IOM Object Type 'Member1D, PlateData, LoadCase etc'. Type should be automatically inferred from parameter input",
                GH_ParamAccess.item, "");

        }
        public override GH_Exposure Exposure => GH_Exposure.quarternary;

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Reference", "R", 
                "Open Model Reference Element", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // These starting values remain only if the matching GetData call fails; inputs 1 and 2
            // carry their own defaults.
            string id = "0";
            string typeName = "";
            int idType = 0;

            DA.GetData<string>(0, ref id);
            DA.GetData<int>(1, ref idType);
            DA.GetData<string>(2, ref typeName);

            // The integer is cast to ReferenceType without a range check, so any number is passed
            // on, including one that no enum member is defined for; for example, an input of 1
            // becomes the member whose value is 1.
            RhinoReferenceElement res = new RhinoReferenceElement(typeName, id, (ReferenceType)idType);
            DA.SetData(0, new GH_IdeaReferenceElement(res));
        }

        protected override System.Drawing.Bitmap Icon => Properties.Resources.document_iom_reference;

        public override Guid ComponentGuid => new Guid("{affe5f9e-0eb0-48d8-9aab-b50ad254457f}");
    }
}
