/*
 * Registers the component that exports a connection to an IFC file on disk, with the work done by
 * SaveIFCWorker. Input 1, the file path, is optional. When it is omitted the worker builds a path
 * in the folder of the current Grasshopper file, and output 1 reports the path actually used.
 */
using Grasshopper.Kernel;
using VeltaLio.Components.ApiCommon;
using VeltaLio.GHGoo;
using System;
using System.Linq;
using VeltaLio.Properties;

namespace VeltaLio.Components.Connection.ExportController
{
    public class SaveIFC : AsyncComponent
    {
        public SaveIFC()
            : base("Save IFC", "SIFC", "Export and Save Connection to IFC", Constants.IdeaStatiCaResourceLocation, Constants.ConnectionResourceLocation)
        {
            BaseWorker = new SaveIFCWorker(this);
        }

        public override GH_Exposure Exposure => GH_Exposure.senary;

        protected override System.Drawing.Bitmap Icon => Resources.document_ifc_save;

        public override Guid ComponentGuid => new Guid("{60906015-9323-446e-91a9-fc704a261be6}");

        protected override void RegisteAdditionalInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection", "C", "Connection from the open project", GH_ParamAccess.item);
            pManager.AddTextParameter("Filepath", "P", "[OPTIONAL] Filepath where IFC will be saved. Will automatically be saved to the folder if none is provided", GH_ParamAccess.item);
            // Leaving this pin empty leaves the worker's path empty, which is what makes it choose
            // the default location.
            pManager[1].Optional = true;
        }

        protected override void RegisterAdditionalOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection", "C", "Connection", GH_ParamAccess.item);
            pManager.AddTextParameter("Filepath", "P", "Filepath where IFC string was saved", GH_ParamAccess.item);
        }
    }
}
