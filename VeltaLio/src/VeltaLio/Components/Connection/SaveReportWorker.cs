/*
 * Worker that saves a connection's report to disk as PDF or Word. GetData reads the connection,
 * the report type as an integer, a settings string and a path. ExecuteApiCall fills in a default
 * path when none is given and calls the matching save method, and SetData outputs the connection
 * and the path that was used.
 */
using VeltaLio.Components.ApiCommon;
using System;
using System.Threading.Tasks;
using Grasshopper.Kernel;
using PrideZa.ConnectionApi;
using VeltaLio.GHGoo;

namespace VeltaLio.Components.Connection
{
    public class SaveReportWorker : ApiCallWorker<IConnectionApiClient>
    {
        GH_ConConnection connection = null;
        ConnReportType reportType = ConnReportType.Pdf;
        string settings = "";
        string path = "";
        string directory = "";

        public SaveReportWorker(GH_Component component) : base(component) { }

        public override BaseWorker Duplicate()
        {
            return new SaveReportWorker(Parent);
        }


        public override void GetData(IGH_DataAccess DA, GH_ComponentParamServer Params)
        {
            DA.GetData(0, ref connection);

            var reportTypeInt = 0;
            DA.GetData(1, ref reportTypeInt);
            // The integer is cast straight to the enum, so a value with no matching member gets
            // through here and is rejected by the default branch below with
            // NotImplementedException.
            reportType = (ConnReportType)reportTypeInt;
            DA.GetData(2, ref settings);
            DA.GetData(3, ref path); 
        }

        public override void SetData(IGH_DataAccess DA)
        {
            DA.SetData(0, connection);
            DA.SetData(1, path);
        }

        public override async Task ExecuteApiCall(IConnectionApiClient client)
        {
            // With no path, the report goes into the directory returned for the parent component,
            // under a name built from the connection name. The extension is .pdf for Pdf and .docx
            // for any other type.
            if (String.IsNullOrEmpty(path))
            {
                directory = PrideZa.Grasshopper.Tools.GetGhFileDirectory(Parent);
                var extension = reportType == ConnReportType.Pdf ? ".pdf" : ".docx";
                path = System.IO.Path.Combine(directory, VeltaLio.GHGoo.Tools.GooParameterHelpers.ConstructProjectFileName(connection.Name, "", "", extension, ""));
            }
            switch (reportType)
            {
                case ConnReportType.Pdf:
                    await client.Report.SaveReportPdfAsync(connection.ConProjectId, connection.Value.Id, path);
                    break;
                case ConnReportType.Word:
                    await client.Report.SaveReportWordAsync(connection.ConProjectId, connection.Value.Id, path);
                    break;
                default:
                    throw new NotImplementedException("Report type not implemented");
            }
        }
    }
}
