/*
 * Worker that attaches to a connection API service that is already running, found by its base
 * path. GetData reads the path and SetData publishes status, resolved path and version. DoWork
 * initializes the shared ClientProvider once per worker instance and fetches the service version.
 * Failures dispose the shared provider so a later run can initialize it again.
 */
using Grasshopper.Kernel;
using VeltaLio.Components.ApiCommon;
using IdeaConnectionApiWrapper;


namespace VeltaLio.Components.ApiService
{
    public class ConnectionServiceAttacherWorker : BaseWorker
    {
        private string basePath = "http://localhost:5000";

        /// <summary>
        /// Set from the provider after InitializeAsync; while it is true, later runs of this worker
        /// skip initialization and only call Done.
        /// </summary>
        bool isInitialized = false;

        string version = string.Empty;
        public ConnectionServiceAttacherWorker(GH_Component component) : base(component)
        {
        }

        /// <summary>
        /// The copy starts with default field values, so its first active run initializes again.
        /// </summary>
        public override BaseWorker Duplicate()
        {
            return new ConnectionServiceAttacherWorker(Parent);
        }

        public override void GetData(IGH_DataAccess DA, GH_ComponentParamServer Params)
        {
            DA.GetData(0, ref basePath);
        }

        public override async void DoWork(Action Done, Action<string, GH_RuntimeMessageLevel> Cancel)
        {
            try
            {
                if((Parent as AsyncComponent)?.ButtonActivate() == true)
                {
                    if (!isInitialized)
                    {
                        var initAPI = ClientProvider<PrideZa.ConnectionApi.IConnectionApiClient>.Instance;
                        PrideZa.ConnectionApi.IConnectionApiClient client = await initAPI.InitializeAsync(basePath);

                        isInitialized = initAPI.IsInitialized;

                        var _version = await client?.ClientApi.GetVersionAsync();

                        version = _version;
                        // Replaces the input path with the path the client reports, which is what
                        // output 1 then shows.
                        basePath = client.ClientApi.GetBasePath();
                    }
                    Done();
                }
                else
                {
                    Cancel("Component is not active.", GH_RuntimeMessageLevel.Blank);
                }

            }
            catch (Exception ex)
            {
                ClientProvider<PrideZa.ConnectionApi.IConnectionApiClient>.Instance.Dispose();
                Cancel(ex.Message, GH_RuntimeMessageLevel.Error);
            }
        }

        public override void SetData(IGH_DataAccess DA)
        {
            DA.SetData(0, isInitialized);
            DA.SetData(1, basePath);
            DA.SetData(2, version);
        }
    }
}
