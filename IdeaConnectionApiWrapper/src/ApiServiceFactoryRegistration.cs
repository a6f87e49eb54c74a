using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using PrideZa.Api.Common;
using PrideZa.ConnectionApi;
using PrideZa.RcsApi;

namespace IdeaConnectionApiWrapper
{
    public static class ApiServiceFactoryRegistration
    {
        private const string ConnectionApiServiceName = "IdeaStatiCa.ConnectionRestApi";
        private const string RcsApiServiceName = "IdeaStatiCa.RcsRestApi";

        /// <summary>
        /// Each adapter type maps to one factory; calling this again replaces the earlier entries.
        /// </summary>
        public static void RegisterFactories()
        {
            ApiServiceFactoryRegistry.RegisterFactory<ConnectionApiClientAdapter>(CreateConnectionApiClient);
            // The components ask ClientProvider<IConnectionApiClient> for the client itself.
            ApiServiceFactoryRegistry.RegisterFactory<IConnectionApiClient>(async pathOrUrl => (await CreateConnectionApiClient(pathOrUrl)).Client);
            ApiServiceFactoryRegistry.RegisterFactory<RcsApiClientAdapter>(CreateRcsApiClient);
        }

        private static async Task<ConnectionApiClientAdapter> CreateConnectionApiClient(string pathOrUrl)
        {
            IApiServiceFactory<IConnectionApiClient> serviceFactory;
            // An absolute, well-formed address is checked first, so a string that is both a URI
            // and an existing folder attaches to a running service.
            if (Uri.IsWellFormedUriString(pathOrUrl, UriKind.Absolute))
            {
                serviceFactory = new ConnectionApiServiceAttacher(pathOrUrl);
            }
            else if (Directory.Exists(pathOrUrl))
            {
                serviceFactory = new ConnectionApiServiceRunner(pathOrUrl);
            }
            else
            {
                // Relative URIs and missing folders both end here; no client is created.
                throw new ArgumentException("Invalid path or URL provided.");
            }

            var client = new ConnectionApiClientAdapter(await serviceFactory.CreateApiClient());
            // The check runs after the client is created and only looks for a local process by
            // name, so it applies only when the service was started on this machine.
            if (serviceFactory is ConnectionApiServiceRunner && Process.GetProcessesByName(ConnectionApiServiceName).Length == 0)
            {
                client.Dispose();
                throw new InvalidOperationException("Failed to start Connection API service.");
            }

            return client;
        }

        private static async Task<RcsApiClientAdapter> CreateRcsApiClient(string pathOrUrl)
        {
            IApiServiceFactory<IRcsApiClient> serviceFactory;
            // Same address-then-folder order as the Connection factory.
            if (Uri.IsWellFormedUriString(pathOrUrl, UriKind.Absolute))
            {
                serviceFactory = new RcsApiServiceAttacher(pathOrUrl);
            }
            else if (Directory.Exists(pathOrUrl))
            {
                serviceFactory = new RcsApiServiceRunner(pathOrUrl);
            }
            else
            {
                throw new ArgumentException("Invalid path or URL provided.");
            }

            var client = new RcsApiClientAdapter(await serviceFactory.CreateApiClient());
            // Checked only after the client exists, and only for a service started on this machine;
            // when this throws, the created client is disposed first.
            if (serviceFactory is RcsApiServiceRunner && Process.GetProcessesByName(RcsApiServiceName).Length == 0)
            {
                client.Dispose();
                throw new InvalidOperationException("Failed to start RCS API service.");
            }

            return client;
        }
    }
}
