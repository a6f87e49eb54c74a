/*
 * Requests the production cost of a single connection and outputs its total estimated cost beside
 * the unchanged input connection. The project and connection ids both come from the input wrapper.
 * SetData reads productionCost, so it expects ExecuteApiCall to have completed first.
 */
using Grasshopper.Kernel;
using PrideZa.Api.Connection.Model;
using PrideZa.ConnectionApi;
using VeltaLio.Components.ApiCommon;
using VeltaLio.GHGoo;
using System.Threading.Tasks;

namespace VeltaLio.Components.Connection
{
  public class GetProductionCostWorker : ApiCallWorker<IConnectionApiClient>
  {

    private GH_ConConnection connection = null;
    private ConProductionCost productionCost = null;

    public GetProductionCostWorker(GH_Component component) : base(component)
    {
    }

    public override BaseWorker Duplicate()
    {
      return new GetProductionCostWorker(Parent);
    }

    public override void GetData(IGH_DataAccess DA, GH_ComponentParamServer Params)
    {
      DA.GetData(0, ref connection);
    }

    public override void SetData(IGH_DataAccess DA)
    {
      DA.SetData(0, connection);
      // Only the total is output; the other members of the cost object are dropped.
      DA.SetData(1, productionCost.TotalEstimatedCost);
    }

    public override async Task ExecuteApiCall(IConnectionApiClient client)
    {
      productionCost = await client.Connection.GetProductionCostAsync(connection.ConProjectId, connection.Id, 0);
    }
  }
}
