/*
 * Grasshopper component that exposes the Name, Id and UId of an Open Model object. The generic
 * input is read as IGH_IdeaOpenObject, and each of the three properties is written to its own
 * output in that order.
 */
using PrideZa.Grasshopper;
using Grasshopper.Kernel;
using VeltaLio.GHGoo.Interfaces;
using System;


namespace VeltaLio.Components.OpenModel
{
    public class DeconstructOpenModelObject : GH_Component
    {
        public DeconstructOpenModelObject()
          : base("Deconstruct Open Model Object (IOM)", "IOMDeconstruct",
              "Returns basic Open Model Object Information",
              "IDEA StatiCa", "   Open Model")
        {
        }

        public override GH_Exposure Exposure => GH_Exposure.quarternary | GH_Exposure.obscure;

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Open Model Object", "I",
                "Item which can be deconstructed",
                GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            // The registration order fixes output indices 0 to 2, and these must match the SetData
            // calls in SolveInstance.
            pManager.AddTextParameter("Name", "N", "Name of Object Model Object", GH_ParamAccess.item);
            pManager.AddIntegerParameter("Id", "Id", "Id of Object Model Object", GH_ParamAccess.item);
            pManager.AddTextParameter("UId", "UId", "Unique Id of Object Model Object", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            IGH_IdeaOpenObject openObject = null;
            // This returns before setting any output when the input cannot be read as
            // IGH_IdeaOpenObject or is null, so all three outputs stay empty.
            if (!DA.GetData<IGH_IdeaOpenObject>(0, ref openObject) || openObject == null)
                return;
            DA.SetData(0, openObject.Name);
            DA.SetData(1, openObject.Id);
            DA.SetData(2, openObject.UId);
        }

        protected override System.Drawing.Bitmap Icon => Properties.Resources.document_iom_n;

        public override Guid ComponentGuid => new Guid("{4670da1a-45a0-4357-afbe-f112bd3fc878}");
    }
}
