/*
 * Declares the inputs and outputs of an AsyncComponent and sets SaveReportWorker as the worker
 * that each iteration copies. Reading the inputs, doing the work and setting the outputs are left
 * to that worker.
 */
using Grasshopper.Kernel;
using PrideZa.ConnectionApi;
using PrideZa.Grasshopper;
using VeltaLio.Components.ApiCommon;
using VeltaLio.Properties;
using System;

namespace VeltaLio.Components.Connection
{
    public class SaveReport : AsyncComponent
    {
        public SaveReport()
            : base("Save Report", "SR", "Generate and Save the Report of a Connection", Constants.IdeaStatiCaResourceLocation, Constants.ConnectionResourceLocation)
        {
            // This has to be set here because each solve duplicates BaseWorker, so a null worker
            // would make the first solve throw.
            BaseWorker = new SaveReportWorker(this);
        }

        public override GH_Exposure Exposure => GH_Exposure.senary;

        protected override System.Drawing.Bitmap Icon => Resources.document_report_save;

        public override Guid ComponentGuid => new Guid("{1ddfa8f9-2e67-40ea-b6ac-3b9b2e52d293}");

        protected override void RegisteAdditionalInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection", "C", "Connection from the open project", GH_ParamAccess.item);
            // The description lists each ConnReportType as a "value: name" line, and the same
            // names are then attached to input 1 so they can be picked.
            var types = Tools.ListEnums(typeof(ConnReportType), out var names, out var values);
            // The default of 0 selects the enum member with value 0.
            pManager.AddIntegerParameter("Report Type", "T", types, GH_ParamAccess.item, 0);
            pManager[1].AddNamedValuesFromEnum(names, values);
            pManager.AddTextParameter("Settings", "S", "[OPTIONAL] Report settings", GH_ParamAccess.item);
            pManager.AddTextParameter("Filepath", "P", "[OPTIONAL] Filepath where the report will be saved. Will automatically be saved to the folder if none is provided", GH_ParamAccess.item);
            // Only Settings and Filepath may be left unwired.
            pManager[2].Optional = pManager[3].Optional = true;
        }

        protected override void RegisterAdditionalOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection", "C", "Connection", GH_ParamAccess.item);
            pManager.AddTextParameter("Filepath", "P", "Filepath where the report was saved", GH_ParamAccess.item);
        }
    }
}
