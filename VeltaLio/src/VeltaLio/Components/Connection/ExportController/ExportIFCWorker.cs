/*
 * Does the IFC export for the ExportIFC component. GetData fills the connection field,
 * ExecuteApiCall sends the connection's project id and id to the export endpoint and stores the
 * returned text, and SetData passes the connection through with that text. Fields are the only
 * state carried between the three calls.
 */
using Grasshopper.Kernel;
using PrideZa.ConnectionApi;
using VeltaLio.Components.ApiCommon;
using VeltaLio.GHGoo;
using SyneLin.OpenModel.Connection;
using System.Threading.Tasks;
using VeltaLio.GHGoo.Tools;

namespace VeltaLio.Components.Connection.ExportController
{
    public class ExportIFCWorker : ApiCallWorker<IConnectionApiClient>
    {
        private GH_ConConnection connection = null;
        /// <summary>
        /// Starts as an empty string, so the IFC output is empty until a call has stored a result.
        /// </summary>
        private string ifc = string.Empty;

        public ExportIFCWorker(GH_Component component)
            : base(component) { }

        public override BaseWorker Duplicate()
        {
            // The copy is built from the parent only, so it starts with no connection and an empty
            // IFC string.
            return new ExportIFCWorker(Parent);
        }

        public override void GetData(IGH_DataAccess DA, GH_ComponentParamServer Params)
        {
            DA.GetData(0, ref connection);
        }

        public override void SetData(IGH_DataAccess DA)
        {
            DA.SetData(0, connection);
            DA.SetData(1, ifc);
        }

        public override async Task ExecuteApiCall(IConnectionApiClient client)
        {
            //Request
            ifc = await client.Export.ExportIFCAsync(connection.ConProjectId, connection.Id);
        }
    }
}
