/*
 * Reads the load effects of one connection through the connection API and can keep only those
 * whose id is in the Ids input. The connection wrapper supplies both the project id and the
 * connection id for the request. SetData converts the list that ExecuteApiCall stored, so GetData,
 * ExecuteApiCall and SetData must run in that order.
 */
using Grasshopper.Kernel;
using PrideZa.Api.Connection.Model;
using PrideZa.ConnectionApi;
using VeltaLio.Components.ApiCommon;
using VeltaLio.GHGoo;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace VeltaLio.Components.Connection
{
  public class GetLoadEffectsWorker : ApiCallWorker<IConnectionApiClient>
  {
    private List<ConLoadEffect> loadEffects;
    private GH_ConConnection Connection = null;
    private List<int> leIds = new List<int>();
    public GetLoadEffectsWorker(GH_Component component) : base(component)
    {
    }

    public override BaseWorker Duplicate()
    {
      return new GetLoadEffectsWorker(Parent);
    }

    public override void GetData(IGH_DataAccess DA, GH_ComponentParamServer Params)
    {
      DA.GetData(0, ref Connection);
      DA.GetDataList(1, leIds);
    }

    public override void SetData(IGH_DataAccess DA)
    {
      DA.SetData(0, Connection);
      DA.SetDataList(1, loadEffects.ConvertAll(x => new GH_ConLoadEffect(x)));
    }

    public override async Task ExecuteApiCall(IConnectionApiClient client)
    {
      loadEffects = await client.LoadEffect.GetLoadEffectsAsync(Connection.ConProjectId, Connection.Value.Id);
      // An empty id list keeps all load effects; otherwise the service's order is kept and ids
      // that match nothing are ignored.
      if (leIds.Count > 0)
      {
        loadEffects = loadEffects.Where(x => leIds.Contains(x.Id)).ToList();
      }
    }
  }
}
