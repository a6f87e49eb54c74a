/*
 * Base for workers that make one call against the shared API client. DoWork checks that
 * ClientProvider holds an initialized client and passes it to the subclass's ExecuteApiCall. It
 * then reports Done on success, or Cancel with the exception message if anything fails.
 */
using Grasshopper.Kernel;
using IdeaConnectionApiWrapper;
using PrideZa.Api.Common;

namespace VeltaLio.Components.ApiCommon
{
    public abstract class ApiCallWorker<TClient> : BaseWorker where TClient : IApiClient
    {
        public ApiCallWorker(GH_Component parent) : base(parent)
        {
        }

        public abstract Task ExecuteApiCall(TClient client);

        public override async void DoWork(Action Done, Action<string, GH_RuntimeMessageLevel> Cancel)
        {
            // This stops with an error before any call, so another component must have initialized
            // the provider first.
            if (!ClientProvider<TClient>.Instance.IsInitialized)
            {
                Cancel("Connection to the API service is not initialized. Please use the Service Connector component to connect to the API service.", GH_RuntimeMessageLevel.Error);
                return;
            }

            try
            {
                TClient client = ClientProvider<TClient>.Instance.GetClientAsync();

                await ExecuteApiCall(client);

                Done();
            }
            catch (Exception ex)
            {
                Cancel(ex.Message, GH_RuntimeMessageLevel.Error);
            }
        }
    }
}
