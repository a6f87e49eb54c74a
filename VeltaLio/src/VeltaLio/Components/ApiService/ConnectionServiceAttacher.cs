using System;
using System.Drawing;

using Grasshopper.Kernel;
using VeltaLio.Components.ApiCommon;
using VeltaLio.Properties;
using IdeaConnectionApiWrapper;
using PrideZa.ConnectionApi;

namespace VeltaLio.Components.ApiService
{
    public class ConnectionServiceAttacher : AsyncComponent
    {
        /// <summary>
        /// Each implementation of GH_Component must provide a public 
        /// constructor without any arguments.
        /// Category represents the Tab in which the component will appear, 
        /// Subcategory the panel. If you use non-existing tab or panel names, 
        /// new tabs/panels will automatically be created.
        /// </summary>
        public ConnectionServiceAttacher()
          : base("Connection Service Attacher", "SC",
              "Attach to a running Idea StatiCa Connection API Service",
              "IDEA StatiCa", " App Common")
        {
            BaseWorker = new ConnectionServiceAttacherWorker(this);
        }

        public override GH_Exposure Exposure => GH_Exposure.primary;

        protected override Bitmap Icon => Resources.plug_in;

        public override Guid ComponentGuid => new Guid("{424CBD71-433A-4F92-87BB-0CD8F059A28C}");
        public override void DocumentContextChanged(GH_Document document, GH_DocumentContext context)
        {
            base.DocumentContextChanged(document, context);
            ClientProvider<IConnectionApiClient>.Instance.Dispose();
        }
        /// <summary>
        /// Registers all the input parameters for this component.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddTextParameter("Service URL", "U", "URL of the Idea StatiCa API Service", GH_ParamAccess.item, "http://localhost:5000");
        }

        /// <summary>
        /// Registers all the output parameters for this component.
        /// </summary>
        protected override void RegisterAdditionalOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddBooleanParameter("Status", "C", "Connected to the Idea StatiCa API Service", GH_ParamAccess.item);
            pManager.AddTextParameter("Base Path", "U", "Base Path of the Idea StatiCa Connection API Service", GH_ParamAccess.item);
            pManager.AddTextParameter("Version", "V", "Version of the Idea StatiCa Connection API Service", GH_ParamAccess.item);
        }
    }
}
