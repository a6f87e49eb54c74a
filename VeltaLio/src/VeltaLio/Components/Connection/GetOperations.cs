/*
 * Defines a Grasshopper component that lists the operations of a connection, optionally filtered
 * by operation id. It also returns the properties the API reports as common to the connection's
 * operations. In ExecuteApiCall the worker makes two API calls one after the other, one for
 * operations and one for common properties, using the connection and ids that GetData stored.
 * SetData then writes the connection, the wrapped operations and the properties to the three
 * outputs.
 */
using PrideZa.ConnectionApi;
using VeltaLio.Components.ApiCommon;
using VeltaLio.GHGoo.ConnectionModels;
using VeltaLio.Properties;
using Grasshopper.Kernel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using static Grasshopper.Instances;
using VeltaLio.GHGoo;
using System.Linq;
using PrideZa.ConnectionApi.Model;

namespace VeltaLio.Components.Connection
{
    public class GetOperations : AsyncComponent
    {

        public GetOperations()
          : base("Get Operations", "O", "Get Operations from the open project",
                "IDEA StatiCa", " Connection")
        {
            BaseWorker = new GetOperationsWorker(this);
        }
        public override GH_Exposure Exposure => GH_Exposure.tertiary;
        protected override System.Drawing.Bitmap Icon => Resources.operation_get;

        public override Guid ComponentGuid => new Guid("EEC5DACF-798D-4235-9AEB-78B89CC1EE59");

        protected override void RegisteAdditionalInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection", "C", "Connection from the open project", GH_ParamAccess.item);
            pManager.AddIntegerParameter("Ids", "I", "Operation Ids to Filter", GH_ParamAccess.list);
            pManager[1].Optional = true;
        }

        protected override void RegisterAdditionalOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Connection", "C", "Connection from the open project", GH_ParamAccess.item);
            pManager.AddGenericParameter("Operations", "O", "Operations from the Connection", GH_ParamAccess.list);
            pManager.AddGenericParameter("Common Properties", "COP", "Common Properties", GH_ParamAccess.item);
        }

    }

    public class GetOperationsWorker : ApiCallWorker<IConnectionApiClient>
    {
        GH_ConConnection connection = null;
        List<int> operationIds = new List<int>();

        List<GH_ConOperation> operations = new List<GH_ConOperation>();
        /// <summary>
        /// Starts as an empty wrapper, so SetData has a non-null value for the third output even
        /// before a call completes.
        /// </summary>
        GH_ConOperationCommonProperties properties = new GH_ConOperationCommonProperties();

        public GetOperationsWorker(GH_Component component) : base(component)
        {
        }

        public override BaseWorker Duplicate() => new GetOperationsWorker(Parent);

        public override void GetData(IGH_DataAccess DA, GH_ComponentParamServer Params)
        {
            DA.GetData(0, ref connection);
            DA.GetDataList(1, operationIds);
        }

        public override void SetData(IGH_DataAccess DA)
        {
            DA.SetData(0, connection);
            DA.SetDataList(1, operations);
            DA.SetData(2, properties);
        }

        public override async Task ExecuteApiCall(IConnectionApiClient client)
        {
            // This local shadows the operations field; the field is assigned only after filtering
            // and wrapping are done.
            var operations = await client.Operation.GetOperationsAsync(connection.ConProjectId, connection.Value.Id);
            // With no ids the full list passes through. Otherwise only operations whose Id is in
            // the list remain, in API order; for example, ids [3] applied to operations 1, 2 and 3
            // leaves just operation 3.
            if (operationIds.Count > 0)
            {
                operations = operations.Where(x => operationIds.Contains(x.Id)).ToList();
            }
            this.operations = operations.ConvertAll(o => new GH_ConOperation(o));
            // The common properties are requested for the whole connection and are not narrowed by
            // the id filter.
            var properties = await client.Operation.GetCommonOperationPropertiesAsync(connection.ConProjectId, connection.Value.Id);
            this.properties = new GH_ConOperationCommonProperties(properties);
        }
    }
}
