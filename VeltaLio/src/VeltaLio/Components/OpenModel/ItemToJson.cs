/*
 * Reads one Open Model object through the IGH_XmlOutputObject interface and puts the string
 * returned by its GetXmlString(true) onto the Json text output. When the input can't be read as
 * that interface, or is null, a warning is raised and the output stays unset.
 */
using PrideZa.Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using VeltaLio.GHGoo.Interfaces;
using System;
using Rhino.Geometry;


namespace VeltaLio.Components.OpenModel
{
    public class ItemToJson : GH_Component
    {
        public ItemToJson()
          : base("Inspect JSON (IOM)", "iomJson",
              "Returns the IOM Json definition of avaliable IOM objects",
              "IDEA StatiCa", "   Open Model")
        {
        }

        /// <summary>
        /// The obscure flag shows the component only in the expanded drop-down of the quarternary
        /// group, not on the ribbon panel itself.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.quarternary | GH_Exposure.obscure;

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Open Model Object", "I",
                "Item which Can be represented as Json string",
                GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddTextParameter("Json", "Json", "Output Json string", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            IGH_XmlOutputObject modelItem = null;
            // A failed read and a null item both stop here, so GetXmlString below is never called
            // on null.
            if (!DA.GetData<IGH_XmlOutputObject>(0, ref modelItem) || modelItem == null)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Input could not be read as an Open Model object.");
                return;
            }
            string json = "";

            // The returned string goes to the output unchanged.
            json = modelItem.GetXmlString(true);

            DA.SetData(0, json);
        }

        protected override System.Drawing.Bitmap Icon => Properties.Resources.document_iom_eye;

        public override Guid ComponentGuid => new Guid("9BD1EF0E-B87C-48CB-8BB7-EA7D9F6A7440");
    }
}
