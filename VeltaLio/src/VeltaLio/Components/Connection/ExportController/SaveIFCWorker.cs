/*
 * Saves one connection as an IFC file for the SaveIFC component. ExecuteApiCall first settles the
 * target path, either from the input or from the Grasshopper file's folder plus a name built from
 * the connection name with an .ifc extension. It then checks that the folder exists and asks the
 * API to write the file there. SetData reports the resolved path, so the output shows the default
 * name when none was given.
 */
using Grasshopper.Kernel;
using PrideZa.ConnectionApi;
using VeltaLio.Components.ApiCommon;
using VeltaLio.GHGoo;
using System.Threading.Tasks;
using System.IO;
using PrideZa.Grasshopper;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.Components.Connection.ExportController
{
    public class SaveIFCWorker : ApiCallWorker<IConnectionApiClient>
    {
        private GH_ConConnection connection = null;
        /// <summary>
        /// Overwritten in ExecuteApiCall when empty, so after a call it holds the path actually
        /// written to.
        /// </summary>
        private string path = string.Empty;

        private string directory = string.Empty;

        public SaveIFCWorker(GH_Component component)
            : base(component) { }

        public override BaseWorker Duplicate()
        {
            return new SaveIFCWorker(Parent);
        }

        public override void GetData(IGH_DataAccess DA, GH_ComponentParamServer Params)
        {
            DA.GetData(0, ref connection);
            DA.GetData(1, ref path);
        }

        public override void SetData(IGH_DataAccess DA)
        {
            DA.SetData(0, connection);
            DA.SetData(1, path);
        }

        public override async Task ExecuteApiCall(IConnectionApiClient client)
        {
            if (string.IsNullOrEmpty(path))
            {
                directory = Tools.GetGhFileDirectory(Parent);
                path = Path.Combine(directory, GooParameterHelpers.ConstructProjectFileName(connection.Name, "", "", ".ifc", ""));
            }
            else
            {
                // A full path such as C:\out\a.ifc gives C:\out. A bare name such as a.ifc gives
                // an empty string, which Directory.Exists rejects, so it throws below.
                directory = Path.GetDirectoryName(path);
            }
            // The folder is checked before the API call, so a missing folder fails here with a
            // clear message and nothing is sent.
            if (!Directory.Exists(directory))
            {
                throw new DirectoryNotFoundException($"Directory {directory} does not exist. Please provide a valid path.");
            }
            await client.Export.ExportIfcFileAsync(connection.ConProjectId, connection.Value.Id, path);
        }
    }
}
