/*
 * Worker that deletes all operations of one connection. GetData reads the connection,
 * ExecuteApiCall makes a single delete call, and SetData outputs the same connection object.
 */
using PrideZa.ConnectionApi;
using VeltaLio.Components.ApiCommon;
using VeltaLio.GHGoo;
using System;

namespace VeltaLio.Components.Connection.OperationsController
{
    public class DeleteOperationsWorker : ApiCallWorker<IConnectionApiClient>
    {
        GH_ConConnection connection = null;


        public DeleteOperationsWorker(Grasshopper.Kernel.GH_Component component) : base(component)
        {
        }

        public override BaseWorker Duplicate()
        {
            return new DeleteOperationsWorker(Parent);
        }

        public override void GetData(Grasshopper.Kernel.IGH_DataAccess DA, Grasshopper.Kernel.GH_ComponentParamServer Params)
        {
            DA.GetData(0, ref connection);
        }

        public override void SetData(Grasshopper.Kernel.IGH_DataAccess DA)
        {
            DA.SetData(0, connection);
        }

        public override async System.Threading.Tasks.Task ExecuteApiCall(IConnectionApiClient client)
        {

            // The connection id is taken from the wrapped Value here, while the project id comes
            // from the wrapper.
            await client.Operation.DeleteOperationsAsync(connection.ConProjectId, connection.Value.Id);

        }
    }
}
