/*
 * Worker that initializes the shared connection API client from a directory on disk. GetData reads
 * the directory, and DoWork checks that it exists, initializes ClientProvider once per worker
 * instance and reads the service version. SetData then outputs status and version. Any failure,
 * including a missing directory, disposes the shared provider and reports the error.
 */
using Grasshopper.Kernel;
using VeltaLio.Components.ApiCommon;
using IdeaConnectionApiWrapper;

namespace VeltaLio.Components.ApiService
{
    public class ConnectionServiceRunnerWorker : BaseWorker
    {
        private string dirPath = string.Empty;

        string version;
        /// <summary>
        /// Taken from the provider after InitializeAsync; when it is true, later active runs go
        /// straight to Done and keep the earlier version.
        /// </summary>
        bool isInitialized;
        public ConnectionServiceRunnerWorker(GH_Component component) : base(component)
        {
        }

        public override BaseWorker Duplicate()
        {
            return new ConnectionServiceRunnerWorker(Parent);
        }

        public override void GetData(IGH_DataAccess DA, GH_ComponentParamServer Params)
        {
            DA.GetData(0, ref dirPath);
        }

        public override async void DoWork(Action Done, Action<string, GH_RuntimeMessageLevel> Cancel)
        {
            try
            {
                if ((Parent as AsyncComponent)?.ButtonActivate() == true)
                {
                    if (!isInitialized)
                    {
                        // Checked before the provider is touched, so an empty or wrong path throws
                        // here and goes through the catch that disposes the provider.
                        if (!Directory.Exists(dirPath))
                        {
                            throw new DirectoryNotFoundException($"Directory '{dirPath}' does not exist.");
                        }
                        var initAPI = ClientProvider<PrideZa.ConnectionApi.IConnectionApiClient>.Instance;
                        PrideZa.ConnectionApi.IConnectionApiClient client = await initAPI.InitializeAsync(dirPath);

                        isInitialized = initAPI.IsInitialized;

                        var _version = await client?.ClientApi.GetVersionAsync();

                        version = _version;

                    }
                    Done();
                }
                else
                {
                    // The Blank level means an inactive component shows no warning or error.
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
            
            DA.SetData(1, version);
        }
    }
}
