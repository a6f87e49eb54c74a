/*
 * Defines the Grasshopper component that asks the connection API for the default mapping of a
 * template on a given connection, without applying the template. It registers two inputs and three
 * outputs and delegates the call to a GetTemplateMappingWorker. That worker reads and writes these
 * parameters by index, so their order here must match it.
 */
using System;
using Grasshopper.Kernel;
using System.Drawing;
using VeltaLio.Properties;
using PrideZa.ConnectionApi;
using Newtonsoft.Json.Linq;
using VeltaLio.Components.ApiCommon;

namespace VeltaLio.Components.Connection
{
    public class GetTemplateMapping : AsyncComponent
    {
        public GetTemplateMapping() : base("Get Template Mapping", "TM", "Provides a response on the template mapping if the template was to be applied to the connection.", "IDEA StatiCa", " Connection")
        {
            BaseWorker = new GetTemplateMappingWorker(this);
        }

        public override GH_Exposure Exposure => GH_Exposure.quarternary;

        protected override Bitmap Icon => Resources.mapping_import;
        public override Guid ComponentGuid => new Guid("c86d8e8b-e355-4c30-96bc-0bcf1b28d4e0");


        protected override void RegisteAdditionalInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection", "C", "Connection", GH_ParamAccess.item);
            pManager.AddGenericParameter("Template", "T", "Template to apply to the connection", GH_ParamAccess.item);
        }

        protected override void RegisterAdditionalOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection", "C", "Connection", GH_ParamAccess.item);
            pManager.AddGenericParameter("Template", "T", "Template that should be applied", GH_ParamAccess.item);
            // Receives the conversions returned by the default-mapping request; the connection and
            // template outputs before it pass the inputs through.
            pManager.AddGenericParameter("Template Conversion", "TC", "Template Conversions", GH_ParamAccess.item);
        }
    }
}
