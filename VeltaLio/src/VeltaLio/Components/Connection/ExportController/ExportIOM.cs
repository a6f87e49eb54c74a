/*
 * Registers the component that exports a connection to IFC Open Model objects, with the work done
 * by ExportIOMWorker. It takes one connection at input 0. It returns the connection, the model and
 * the model results at outputs 0, 1 and 2, the same indexes the worker writes in SetData.
 */
using VeltaLio.Components.ApiCommon;
using Grasshopper.Kernel;
using System;
using VeltaLio.Properties;

namespace VeltaLio.Components.Connection.ExportController
{
    public class ExportIOM : AsyncComponent
    {
        public ExportIOM()
            : base("Export IOM", "EIOM", "Export Connection to IOM", Constants.IdeaStatiCaResourceLocation, Constants.ConnectionResourceLocation)
        {
            BaseWorker = new ExportIOMWorker(this);
        }

        public override GH_Exposure Exposure => GH_Exposure.senary;

        protected override System.Drawing.Bitmap Icon => Resources.document_iom_export;

        public override Guid ComponentGuid => new Guid("093CE23D-4550-45F1-B484-FA3C092EEA38");

        protected override void RegisteAdditionalInputParams(GH_InputParamManager pManager)
        {
            // Add input parameters here
            pManager.AddGenericParameter("Connection", "C", $"Connection from the open project", GH_ParamAccess.item);

        }

        protected override void RegisterAdditionalOutputParams(GH_OutputParamManager pManager)
        {
            // Add return parameters here
            pManager.AddGenericParameter("Connection", "C", "Connection", GH_ParamAccess.item);
            pManager.AddGenericParameter("Open Model", "M", "Exported IOM Model", GH_ParamAccess.item);
            pManager.AddGenericParameter("Open Model Result", "R", "Exported IOM Model Results (if it exists).", GH_ParamAccess.item);
        }
    }
}
