using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using Grasshopper.Kernel;
using IdeaConnectionApiWrapper;
using PrideZa.Api.Connection.Model;
using PrideZa.ConnectionApi;
using VeltaLio.Components.ApiCommon;
using VeltaLio.GHGoo;
using VeltaLio.GHGoo.ConnectionModels;
using Xunit;

namespace VeltaLio.Tests
{
	/// <summary>
	/// The connection service components as the host runs them, against the service stand-in: connecting, then the
	/// project, connection, member, load-effect, operation and parameter components on the connection of the test model.
	/// </summary>
	[Collection("Connection service")]
	public class ConnectionComponentsTests : HostTests, IDisposable
	{
		private const string Attacher = "424CBD71-433A-4F92-87BB-0CD8F059A28C", Runner = "F9C90AC2-4669-44F3-A76B-F6CF743D4B4C",
			CreateProject = "DCD71E60-44ED-4DA3-832C-09579500345A", GetConnections = "100720E0-9720-4753-870B-97AAAD0B55A7",
			UpdateConnections = "AF397096-D5CF-4BDE-80C4-B341CF1DC3EF", GetMembers = "F730E6CC-C88F-43B1-A0B5-7E21618DB7BE",
			UpdateMembers = "C010BF11-E1D1-4FC2-87C8-F067F5F3BB67", GetLoadEffects = "AFCCF379-46EB-4C26-A5D8-36034B820FEC",
			UpdateLoadEffects = "991B3765-A9FD-43FA-8842-08181F9A4D01", GetOperations = "EEC5DACF-798D-4235-9AEB-78B89CC1EE59",
			UpdateOperations = "BD5CF6F0-0A9A-4E4F-8B3E-E9D1A514555D", DeleteOperations = "20598464-91BD-47FC-9AA2-EBD0BA7652CC",
			GetParameters = "F4EF04B0-5F3C-4715-9B7F-022D3B508D9C", UpdateParameters = "9773D9C7-9BBE-45A5-9227-C57A2675A279",
			EvaluateExpression = "6f648364-bc5b-48b5-b6ce-eabbb2da0f7a", GetProductionCost = "D70EC080-906E-4EE8-8261-993CAE99BFA8";

		private readonly string _model = ConnectionApiTests.WriteModel();

		public void Dispose()
		{
			ClientProvider<IConnectionApiClient>.Instance.Dispose();
			File.Delete(_model);
		}

		private static Action Press(GH_Component component) => ((RunBtnComponent)component).ButtonPress;

		private static string Error(GH_Component component) => component.RuntimeMessages(GH_RuntimeMessageLevel.Error).Single();

		/// <summary>Connection Service Runner started on the stand-in's folder and pressed.</summary>
		private GH_Component Connect()
		{
			GH_Component runner = Add(Runner, ConnectionApiTests.ServiceDirectory);
			SolveUntil(runner, Press(runner));
			return runner;
		}

		/// <summary>Get Connections on a project made from the test model: its connection CON1 is output 1.</summary>
		private GH_Component Connection()
		{
			Connect();
			return Add(GetConnections, Out(Add(CreateProject, _model)));
		}

		[Fact]
		public void RunnerStartsTheServiceFromItsFolderAndAttacherAttachesByUrl()
		{
			string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			GH_Component runner = Add(Runner, missing), attacher = Add(Attacher, "http://127.0.0.1:" + ConnectionApiTests.FreePort());
			SolveUntil(attacher);
			Assert.Equal("Component is not active.", attacher.RuntimeMessages(GH_RuntimeMessageLevel.Blank).Single());
			SolveUntil(runner, Press(runner));
			Assert.Equal($"Directory '{missing}' does not exist.", Error(runner));
			// Nothing listens there: with no service on this machine 007 says so, with one the call fails.
			SolveUntil(attacher, Press(attacher));
			Assert.Matches(@"^(Failed to start Connection API service\.|Error calling GetVersion: .+)$", Error(attacher));
			Assert.Empty(All(attacher));

			runner = Connect();
			Assert.True((bool)Value(runner));
			string version = (string)Value(runner, 1);
			Assert.NotEmpty(version);

			int port = ConnectionApiTests.FreePort();
			using (Process service = Process.Start(new ProcessStartInfo(Path.Combine(ConnectionApiTests.ServiceDirectory, "IdeaStatiCa.ConnectionRestApi"), port.ToString(CultureInfo.InvariantCulture)) { UseShellExecute = false }))
			{
				try
				{
					for (DateTime deadline = DateTime.Now.AddSeconds(60); !Listens(port) && DateTime.Now < deadline;)
						Thread.Sleep(200);
					// Placed on the document, it lets the runner's service go.
					attacher = Add(Attacher, "http://127.0.0.1:" + port);
					SolveUntil(attacher, Press(attacher));
					Assert.Equal(new object[] { true, "http://127.0.0.1:" + port, version }, new[] { 0, 1, 2 }.Select(i => Value(attacher, i)));
					Assert.Equal("http://127.0.0.1:" + port, ClientProvider<IConnectionApiClient>.Instance.GetClientAsync().ClientApi.GetBasePath());
				}
				finally
				{
					service.Kill();
				}
			}
		}

		private static bool Listens(int port)
		{
			try
			{
				using (new TcpClient("127.0.0.1", port))
					return true;
			}
			catch (SocketException)
			{
				return false;
			}
		}

		[Fact]
		public void AComponentRunBeforeTheServiceIsConnectedSaysSo()
		{
			GH_Component connections = Add(GetConnections, new GH_ConProject(new ConProject()));
			SolveUntil(connections);
			Assert.Equal("Connection to the API service is not initialized. Please use the Service Connector component to connect to the API service.", Error(connections));
			Assert.Empty(All(connections, 1));
		}
	}
}
