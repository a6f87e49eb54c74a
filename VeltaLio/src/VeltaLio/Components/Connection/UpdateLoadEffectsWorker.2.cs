/*
 * Synchronises a list of load effects with one connection through the connection API, as a
 * Grasshopper worker. GetData reads the connection and the load effects from inputs 0 and 1, and
 * ExecuteApiCall sends each load effect to the API as either an update or an add. SetData then
 * passes the connection through unchanged and outputs the API's responses.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using PrideZa.Api.Connection.Model;
using VeltaLio.Components.ApiCommon;
using VeltaLio.GHGoo;

namespace VeltaLio.Components.Connection
{
    public class UpdateLoadEffectsWorker : ApiCallWorker<PrideZa.ConnectionApi.IConnectionApiClient>
    {
        private Guid projectId = Guid.Empty;
        private GH_ConConnection connection = null;
        private List<GH_ConLoadEffect> loadEffects = new();

        /// <summary>
        /// ExecuteApiCall fills this with one API response per input load effect, in input order,
        /// and SetData wraps each response in a GH_ConLoadEffect.
        /// </summary>
        private List<ConLoadEffect> outputLoadEffects = new();

        public UpdateLoadEffectsWorker(Grasshopper.Kernel.GH_Component component) : base(component)
        {
        }

        public override BaseWorker Duplicate()
        {
            return new UpdateLoadEffectsWorker(Parent);
        }

        public override void GetData(Grasshopper.Kernel.IGH_DataAccess DA, Grasshopper.Kernel.GH_ComponentParamServer Params)
        {
            DA.GetData(0, ref connection);
            DA.GetDataList(1, loadEffects);
        }

        public override void SetData(Grasshopper.Kernel.IGH_DataAccess DA)
        {
            DA.SetData(0, connection);
            DA.SetDataList(1, outputLoadEffects.ConvertAll(x => new GH_ConLoadEffect(x)));
        }

        public override async Task ExecuteApiCall(PrideZa.ConnectionApi.IConnectionApiClient client)
        {
            // The existing list is read once, before the loop, so each input is matched against
            // the state from before this run. An input whose Id is found is updated, and any other
            // input is added.
            var existingLoadEffects = await client.LoadEffect.GetLoadEffectsAsync(connection.ConProjectId, connection.Id);
            foreach(GH_ConLoadEffect le in loadEffects)
            {
                if(existingLoadEffects.Any(x => x.Id == le.Id))
                {
                    var leResponse = await client.LoadEffect.UpdateLoadEffectAsync(connection.ConProjectId, connection.Id, le.Value);
                    outputLoadEffects.Add(leResponse);  
                }
                else
                {
                    var leResponse = await client.LoadEffect.AddLoadEffectAsync(connection.ConProjectId, connection.Id, le.Value);

                    outputLoadEffects.Add(leResponse);
                }

            }
        }
    }
}
