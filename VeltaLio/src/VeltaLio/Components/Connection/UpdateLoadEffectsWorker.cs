/*
 * Updates each given load effect of one connection through the connection API and outputs the
 * versions the service returns. The project and connection ids come from the connection input,
 * while each load effect supplies its own id and body. SetData publishes the responses that
 * ExecuteApiCall gathered.
 */
using Grasshopper.Kernel;
using PrideZa.Api.Connection.Model;
using PrideZa.ConnectionApi;
using VeltaLio.Components.ApiCommon;
using VeltaLio.GHGoo;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VeltaLio.Components.Connection
{
  public class UpdateLoadEffectsWorker : ApiCallWorker<IConnectionApiClient>
  {
    private GH_ConConnection connection = null;
    private List<GH_ConLoadEffect> loadEffects = new List<GH_ConLoadEffect>();
    private List<GH_ConLoadEffect> resLoadEffects = new List<GH_ConLoadEffect>();
    public UpdateLoadEffectsWorker(GH_Component component) : base(component)
    {
    }

    public override BaseWorker Duplicate()
    {
      return new UpdateLoadEffectsWorker(this.Parent);
    }

    public override void GetData(IGH_DataAccess DA, GH_ComponentParamServer Params)
    {
      DA.GetData(0, ref connection);
      DA.GetDataList(1, loadEffects);
    }

    public override void SetData(IGH_DataAccess DA)
    {
      DA.SetData(0, connection);
      DA.SetDataList(1, resLoadEffects);
    }

    public override async Task ExecuteApiCall(IConnectionApiClient client)
    {
      // Each update is awaited before the next one starts, so the responses keep the input order;
      // with no load effects nothing is sent.
      foreach (GH_ConLoadEffect loadEffect in loadEffects)
      {
        ConLoadEffect loadEffectResponse = await client.LoadEffect.UpdateLoadEffectAsync(connection.ConProjectId, connection.Id, loadEffect.Value.Id, loadEffect.Value);
        resLoadEffects.Add(new GH_ConLoadEffect(loadEffectResponse));
      }
    }
  }
}
