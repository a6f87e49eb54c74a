/*
 * Hands out IConnectionApiClient instances in two ways: one attaches to a service already running
 * at a known URL, the other starts the service as a child process on a free loopback port and
 * waits until it answers a version request. Both build a ConnectionApiClient and await its
 * CreateAsync before handing it out.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using PrideZa.Api.Common;
using PrideZa.ConnectionApi.Client;

namespace PrideZa.ConnectionApi
{
    /// <summary>
    /// A client of a connection service that already runs at the given address.
    /// </summary>
    public class ConnectionApiServiceAttacher : IApiServiceFactory<IConnectionApiClient>
    {
        private readonly string baseUrl;

        public ConnectionApiServiceAttacher(string baseUrl)
        {
            this.baseUrl = baseUrl;
        }

        public async Task<IConnectionApiClient> CreateApiClient()
        {
            var client = new ConnectionApiClient(baseUrl);
            await client.CreateAsync().ConfigureAwait(false);
            return client;
        }
    }

    /// <summary>
    /// Starts the connection service found in a folder on a free port of this machine (127.0.0.1) and hands out
    /// its client once it answers; disposing the client stops the service.
    /// </summary>
    public class ConnectionApiServiceRunner : IApiServiceFactory<IConnectionApiClient>
    {
        private const string ServiceName = "IdeaStatiCa.ConnectionRestApi";
        private static readonly TimeSpan StartTimeout = TimeSpan.FromSeconds(60);

        private readonly string serviceDirectory;

        public ConnectionApiServiceRunner(string serviceDirectory)
        {
            this.serviceDirectory = serviceDirectory;
        }

        public async Task<IConnectionApiClient> CreateApiClient()
        {
            // The name with .exe is tried first; if that file is missing the bare name is used
            // without checking that it exists, so a wrong folder fails in Process.Start.
            string executable = Path.Combine(serviceDirectory, ServiceName + ".exe");
            if (!File.Exists(executable))
            {
                executable = Path.Combine(serviceDirectory, ServiceName);
            }

            int port = FreePort();
            var service = Process.Start(new ProcessStartInfo(executable, port.ToString(CultureInfo.InvariantCulture))
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                WorkingDirectory = serviceDirectory,
            });
            var client = new ConnectionApiClient("http://127.0.0.1:" + port.ToString(CultureInfo.InvariantCulture), service);
            await client.CreateAsync().ConfigureAwait(false);

            DateTime deadline = DateTime.UtcNow + StartTimeout;
            while (true)
            {
                try
                {
                    // Polled every 200 ms: while the process is alive and the 60-second deadline
                    // has not passed, a failed version call (status 0 while the service isn't
                    // listening yet) is swallowed and retried; otherwise the client is disposed
                    // and the error wrapped.
                    await client.ClientApi.GetVersionAsync().ConfigureAwait(false);
                    return client;
                }
                catch (ApiException) when (!service.HasExited && DateTime.UtcNow < deadline)
                {
                    // Not listening yet.
                }
                catch (ApiException e)
                {
                    client.Dispose();
                    throw new InvalidOperationException($"The connection service in '{serviceDirectory}' did not answer.", e);
                }
                await Task.Delay(200).ConfigureAwait(false);
            }
        }

        private static int FreePort()
        {
            // Port 0 lets the operating system pick an unused loopback port; the listener is
            // stopped straight after so the service can bind that port itself.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                return ((IPEndPoint)listener.LocalEndpoint).Port;
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
