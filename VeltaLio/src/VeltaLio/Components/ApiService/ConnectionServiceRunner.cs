/*
 * Grasshopper component that connects to the connection API service using a local install
 * directory. It hands the work to ConnectionServiceRunnerWorker and declares the path input plus
 * the status and version outputs. Document context changes drop the shared client so the next run
 * connects again.
 */
using System;

using System.Drawing;


using Grasshopper.Kernel;
using VeltaLio.Components.ApiCommon;
using VeltaLio.Properties;
using VeltaLio.Components.Helpers;
using IdeaConnectionApiWrapper;

namespace VeltaLio.Components.ApiService
{
    public class ConnectionServiceRunner : AsyncComponent
    {
        public ConnectionServiceRunner() : base("Connection Service Runner", "SR", "Run Idea StatiCa Connection API Service", "IDEA StatiCa", " App Common")
        {
            BaseWorker = new ConnectionServiceRunnerWorker(this);
        }

        public override GH_Exposure Exposure => GH_Exposure.primary;

        protected override Bitmap Icon => Resources.plug_in;

        public override Guid ComponentGuid => new Guid("{F9C90AC2-4669-44F3-A76B-F6CF743D4B4C}");

        /// <summary>
        /// The context is not checked, so every context change disposes the shared client, not only
        /// a new document.
        /// </summary>
        public override void DocumentContextChanged(GH_Document document, GH_DocumentContext context)
        {
            base.DocumentContextChanged(document, context);

            //dispose API if new document is created so there can be new API connection
            ClientProvider<PrideZa.ConnectionApi.IConnectionApiClient>.Instance.Dispose();
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            // The default directory is read from the registry when inputs are registered. Marking
            // the input optional lets the component run with that default when nothing is wired
            // in.
            pManager.AddTextParameter("Path", "U",
                "Path to directory where ConnectionRestApi.exe is saved. Directory where IdeaStatiCa was installed is used by default if no path provided.",
                GH_ParamAccess.item, IdeaInfoHelper.GetIdeaDirFromRegistries());
            pManager[0].Optional = true;
        }

        protected override void RegisterAdditionalOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddBooleanParameter("Status", "C", "Connected to the Idea StatiCa API Service", GH_ParamAccess.item);

            pManager.AddTextParameter("Version", "V", "Version of the Idea StatiCa Connection API Service", GH_ParamAccess.item);

        }


    }
}
