/*
 * Reads any open model object through the IGH_IdeaOpenObject interface and outputs its name, its
 * integer id and its unique id text, so one component covers every wrapper type that implements
 * the interface.
 */
using System;
using SyneLin.OpenModel.Model;
using Grasshopper.Kernel;
using Rhino.Geometry;
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel;
using Newtonsoft.Json;


namespace PrideZa.Grasshopper
{
    public class DeconstructOpenModelObject : GH_Component
    {


        public DeconstructOpenModelObject()
          : base("Deconstruct Open Model Object (IOM)", "IOMDeconstruct", "Returns basic Open Model Object Information", "IDEA StatiCa", "  Open Model")
        {
        }

        public override GH_Exposure Exposure => GH_Exposure.quarternary | GH_Exposure.obscure;

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Open Model Object", "I", "Item which can be deconstructed", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddTextParameter("Name", "N", "Name of Object Model Object", GH_ParamAccess.item);
            pManager.AddIntegerParameter("Id", "Id", "Id of Object Model Object", GH_ParamAccess.item);
            pManager.AddTextParameter("UId", "UId", "Unique Id of Object Model Object", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            IGH_IdeaOpenObject item = null;
            if (!DA.GetData(0, ref item)) return;
            // The outputs follow the order in which they were registered: name, then Id, then UId.
            DA.SetData(0, item.Name);
            DA.SetData(1, item.Id);
            DA.SetData(2, item.UId);
        }

        protected override System.Drawing.Bitmap Icon => VeltaLio.Properties.Resources.document_iom_n;

        public override Guid ComponentGuid => new Guid("{4670da1a-45a0-4357-afbe-f112bd3fc878}");
    }
}
