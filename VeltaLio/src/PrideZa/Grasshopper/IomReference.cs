/*
 * Builds a reference element that points at an existing object by an identifier. The identifier
 * kind is chosen from the ReferenceType enum, and an object type name can optionally be given. The
 * three inputs are passed straight to RhinoReferenceElement, and the result is wrapped as
 * GH_IdeaReferenceElement.
 */
using System;
using System.Windows.Forms;

using Grasshopper.Kernel;
using PrideZa.IOM2Rhino;

namespace PrideZa.Grasshopper
{
    public class IomReference : GH_Component
    {
        public IomReference()
          : base("Create Reference (IOM)", "Reference", "IOM Reference Element can be used to reference an existing object by Name, Id. The reference object should be inferred from the resulting Input, however can be forced for overloaded inputs", "IDEA StatiCa", "  Open Model")
        {
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddTextParameter("Identifier", "I", "The Object Identifier. Id, Name, Uid", GH_ParamAccess.item);

            // Tools.ListEnums returns the text used as the type input's description. It also fills
            // vals and nums, the enum names and values that are then attached to that input as
            // named values.
            var val = Tools.ListEnums(typeof(ReferenceType), out string[] vals, out int[] nums);
            pManager.AddIntegerParameter("Identifier Type", "T", val, GH_ParamAccess.item, 1);
            pManager[1].AddNamedValuesFromEnum(vals, nums);
            pManager.AddTextParameter("Ref Type Name", "R", "[Optional] Reference Type which relates to the IOM Object Type 'Member1D, PlateData, LoadCase etc'. Type should be automatically inferred from parameter input", GH_ParamAccess.item, "");
        }

        public override GH_Exposure Exposure => GH_Exposure.quarternary;

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Reference", "R", "Open Model Reference Element", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // The identifier is held as text whatever its kind, so an Id such as 12 arrives as
            // "12".
            string identifier = "0";
            string refType = "";
            int referenceType = 0;

            DA.GetData(0, ref identifier);
            DA.GetData(1, ref referenceType);
            DA.GetData(2, ref refType);

            // The integer is cast straight to ReferenceType. A number with no named member is
            // passed on as that raw value.
            var refObject = new RhinoReferenceElement(refType, identifier, (ReferenceType)referenceType);
            DA.SetData(0, new GH_IdeaReferenceElement(refObject));
        }

        protected override System.Drawing.Bitmap Icon => VeltaLio.Properties.Resources.document_iom_reference;

        public override Guid ComponentGuid => new Guid("{affe5f9e-0eb0-48d8-9aab-b50ad254457f}");
    }
}
