/*
 * Worker that sends new common operation properties to a connection, then reads back the
 * connection's full operation list and its common properties. GetData loads the inputs,
 * ExecuteApiCall makes one update followed by two reads, and SetData wraps the read results in goo
 * objects for output.
 */
using Grasshopper.Kernel;
using PrideZa.ConnectionApi;
using VeltaLio.Components.ApiCommon;
using VeltaLio.GHGoo;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PrideZa.Api.Connection.Model;
using PrideZa.ConnectionApi.Model;

namespace VeltaLio.Components.Connection.ModiftObjects
{
    public class UpdateOperationsWorker : ApiCallWorker<IConnectionApiClient>
    {

        GH_ConConnection connection = null;
        /// <summary>
        /// Wrapper around the properties to send; its Value is what the update call receives.
        /// </summary>
        GH_ConOperationCommonProperties operationCommonPropertiesToUpdate = null;
        List<ConOperation> inputOperations = new();
        List<ConOperation> outputOperations = new();
        /// <summary>
        /// Holds the common properties read back after the update, which become the third output.
        /// </summary>
        PrideZa.ConnectionApi.Model.ConOperationCommonProperties outputOperationCommonProperties = null;

        public UpdateOperationsWorker(Grasshopper.Kernel.GH_Component component) : base(component)
        {

        }

        public override BaseWorker Duplicate()
        {
            return new UpdateOperationsWorker(Parent);
        }

        public override void GetData(IGH_DataAccess DA, GH_ComponentParamServer Params)
        {
            DA.GetData(0, ref connection);
            DA.GetDataList(1, inputOperations);
            DA.GetData(2, ref operationCommonPropertiesToUpdate);
        }


        public override void SetData(IGH_DataAccess DA)
        {
            DA.SetData(0, connection);
            DA.SetDataList(1, outputOperations.ConvertAll(x => new GH_ConOperation(x)));
            DA.SetData(2, new GH_ConOperationCommonProperties(outputOperationCommonProperties));
        }




        public override async Task ExecuteApiCall(IConnectionApiClient client)
        {

            // The update comes first so that both reads below reflect it.
            await client.Operation.UpdateCommonOperationPropertiesAsync(connection.ConProjectId, connection.Id, operationCommonPropertiesToUpdate.Value);

            // The list returned by the server replaces outputOperations outright rather than being
            // appended to it.
            outputOperations = await client.Operation.GetOperationsAsync(connection.ConProjectId, connection.Id);
            outputOperationCommonProperties = await client.Operation.GetCommonOperationPropertiesAsync(connection.ConProjectId, connection.Id);

        }
    }
}
