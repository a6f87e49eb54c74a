/*
 * Defines the Grasshopper component that applies connection templates to a connection through the
 * connection API client. The constructor sets the display name, nickname, description, category
 * and subcategory, and hands the actual work to an ApplyTemplateWorker. That worker reads the
 * three inputs and writes the two outputs registered here by index, so their order must stay in
 * step with its GetData and SetData.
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
    public class ApplyTemplate : AsyncComponent
    {
        public ApplyTemplate() : base("Apply Template", "TM", "Provides a response on the template mapping if the template was to be applied to the connection.", "IDEA StatiCa", " Connection")
        {
            BaseWorker = new ApplyTemplateWorker(this);
        }

        public override GH_Exposure Exposure => GH_Exposure.quarternary;

        protected override Bitmap Icon => Resources.connection_library_search;
        public override Guid ComponentGuid => new Guid("{85640013-5479-4fe2-b161-8dc559eb93ef}");


        protected override void RegisteAdditionalInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection", "C", "Connection", GH_ParamAccess.item);
            pManager.AddGenericParameter("Assignable Template", "AT", "Template which can be used in applying to a connection", GH_ParamAccess.list);
            // Defaults to false, so the connection is cleared only when true is wired in.
            pManager.AddBooleanParameter("Reset Operations", "RO", "Resets the operations in the Connection before applying any templates", GH_ParamAccess.item, false);
        }

        protected override void RegisterAdditionalOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection", "C", "Connection", GH_ParamAccess.item);
            pManager.AddGenericParameter("Response", "R", "Template Apply Response", GH_ParamAccess.item);
        }
    }
}
