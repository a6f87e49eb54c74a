using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using IdeaConnectionApiWrapper;
using PrideZa.ConnectionApi;
using PrideZa.ConnectionApi.Client;
using Xunit;

namespace VeltaLio.Tests
{
	/// <summary>
	/// The components' route to the connection service: 007's ClientProvider through the registered factories,
	/// to the service stand-in started from its build folder or attached to by URL.
	/// </summary>
	public class ConnectionApiTests
	{
		private static readonly string ServiceDirectory = typeof(ConnectionApiTests).Assembly
			.GetCustomAttributes<AssemblyMetadataAttribute>().Single(a => a.Key == "ConnectionRestApiDirectory").Value;

		private static int FreePort()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		[Fact]
		public async Task RunsTheServiceFromItsFolderAttachesByUrlAndStopsIt()
		{
			ApiServiceFactoryRegistration.RegisterFactories();
			ClientProvider<IConnectionApiClient> provider = ClientProvider<IConnectionApiClient>.Instance;
			IConnectionApiClient client;
			try
			{
				client = await provider.InitializeAsync(ServiceDirectory);
				Assert.True(provider.IsInitialized);
				Assert.Same(client, provider.GetClientAsync());
				string version = await client.ClientApi.GetVersionAsync();
				Assert.False(string.IsNullOrEmpty(version));

				using (IConnectionApiClient attached = await ApiServiceFactoryRegistry.CreateClientAsync<IConnectionApiClient>(client.ClientApi.GetBasePath()))
				{
					Assert.Equal(version, await attached.ClientApi.GetVersionAsync());
				}

				// Attached to an address where no service listens: the call fails, with no status.
				using (IConnectionApiClient unreachable = await ApiServiceFactoryRegistry.CreateClientAsync<IConnectionApiClient>("http://127.0.0.1:" + FreePort()))
				{
					ApiException e = await Assert.ThrowsAsync<ApiException>(() => unreachable.ClientApi.GetVersionAsync());
					Assert.Equal(0, e.ErrorCode);
				}
			}
			finally
			{
				provider.Dispose();
			}

			Assert.False(provider.IsInitialized);
			Assert.Equal(0, (await Assert.ThrowsAsync<ApiException>(() => client.ClientApi.GetVersionAsync())).ErrorCode);
		}

		[Fact]
		public async Task RefusesAFolderThatDoesNotExist()
		{
			ApiServiceFactoryRegistration.RegisterFactories();
			string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			await Assert.ThrowsAsync<ArgumentException>(() => ClientProvider<IConnectionApiClient>.Instance.InitializeAsync(missing));
			Assert.False(ClientProvider<IConnectionApiClient>.Instance.IsInitialized);
		}
	}
}
