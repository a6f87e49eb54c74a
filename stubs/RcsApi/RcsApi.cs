// Stand-in for the vendor's RCS REST client: the client of a service at an address, and the factories that
// attach to a running service or start one from its folder. No RCS service stand-in exists; nothing calls these.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using PrideZa.Api.Common;

namespace PrideZa.RcsApi
{
	public interface IRcsApiClient : IDisposable
	{
		Task CreateAsync();
	}

	public class RcsApiServiceAttacher : IApiServiceFactory<IRcsApiClient>
	{
		private readonly string url;

		public RcsApiServiceAttacher(string url)
		{
			this.url = url;
		}

		public Task<IRcsApiClient> CreateApiClient() => Task.FromResult<IRcsApiClient>(new RcsApiClient(url, null));
	}

	public class RcsApiServiceRunner : IApiServiceFactory<IRcsApiClient>
	{
		private readonly string directory;

		public RcsApiServiceRunner(string directory)
		{
			this.directory = directory;
		}

		/// <summary>Starts the service found in the folder on a free loopback port.</summary>
		public Task<IRcsApiClient> CreateApiClient()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			var service = Process.Start(new ProcessStartInfo(Path.Combine(directory, "IdeaStatiCa.RcsRestApi"), port.ToString()) { UseShellExecute = false });
			return Task.FromResult<IRcsApiClient>(new RcsApiClient("http://127.0.0.1:" + port, service));
		}
	}

	internal sealed class RcsApiClient : IRcsApiClient
	{
		private readonly Process service;

		public RcsApiClient(string baseUrl, Process service)
		{
			BaseUrl = baseUrl;
			this.service = service;
		}

		public string BaseUrl { get; }

		public Task CreateAsync() => Task.CompletedTask;

		public void Dispose()
		{
			if (service != null && !service.HasExited)
			{
				service.Kill();
			}
		}
	}
}
