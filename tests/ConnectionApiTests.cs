/*
 * Drives the connection service client end to end on a small model file written by WriteModel. The
 * test starts the service from the folder named in assembly metadata through the shared
 * ClientProvider singleton, then calls the project, connection, member, load-effect, material,
 * calculation and export APIs on it. It attaches a second client by the first client's base URL,
 * then checks that an unreachable address and a disposed provider both fail with ApiException code
 * 0. WriteModel, FreePort and ServiceDirectory are internal so the component tests reuse them.
 * Both classes share one xUnit collection, so their tests never run in parallel against the shared
 * provider.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using IdeaConnectionApiWrapper;
using PrideZa.Api.Connection.Model;
using PrideZa.ConnectionApi;
using PrideZa.ConnectionApi.Client;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry2D;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Result;
using Xunit;

namespace VeltaLio.Tests
{
	/// <summary>
	/// The components' route to the connection service: 007's ClientProvider through the registered factories,
	/// to the service stand-in started from its build folder or attached to by URL.
	/// </summary>
	[Collection("Connection service")]
	public class ConnectionApiTests
	{
		/// <summary>
		/// Single throws when the metadata key is absent or repeated, and the type initializer then
		/// fails every test that touches this class.
		/// </summary>
		internal static readonly string ServiceDirectory = typeof(ConnectionApiTests).Assembly
			.GetCustomAttributes<AssemblyMetadataAttribute>().Single(a => a.Key == "ConnectionRestApiDirectory").Value;

		/// <summary>
		/// Port 0 lets the operating system pick an unused loopback port. The listener stops at
		/// once, so nothing listens there afterwards. The tests use the result as an address with
		/// no service, or hand it to a service they start.
		/// </summary>
		internal static int FreePort()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		/// <summary>
		/// A column (bearing) and a beam ending at node 1, joined by an end plate, a weld and four M16 bolts; the beam end
		/// carries 100 kN of shear in load case 1. The column's top is a second connection point; S235 is a second steel.
		/// </summary>
		internal static string WriteModel()
		{
			var model = new OpenModel { OriginSettings = new OriginSettings { CountryCode = CountryCode.ECEN, ProjectName = "Test" } };
			// Each point is also added to model.Point3D so references to it resolve in the file. Y
			// is left at 0, so every point lies in the XZ plane.
			Point3D Point(int id, double x, double z)
			{
				var point = new Point3D { Id = id, X = x, Z = z };
				model.Point3D.Add(point);
				return point;
			}

			// Node 1 at the origin is the connection node that both members meet at.
			Point3D node = Point(1, 0, 0);
			var steel = new MatSteelEc2 { Id = 1, Name = "S355" };
			var weld = new MatWeldingEc2 { Id = 2, Name = "E42" };
			var grade = new MaterialBoltGradeEc2 { Id = 3, Name = "8.8" };
			model.MatSteel.Add(steel);
			// Material ids 1 to 4 run across the steel, weld and bolt-grade lists. The operations
			// test reads plate material 1 and weld material 2, then switches the plate to 4.
			model.MatSteel.Add(new MatSteelEc2 { Id = 4, Name = "S235" });
			model.MatWelding.Add(weld);
			model.MatBoltGrade.Add(grade);
			var section = new CrossSectionParameter { Id = 1, Name = "HEB200", Material = new ReferenceElement(steel) };
			// Fills the section's shape parameters from the library entry of that name.
			CrossSectionFactory.FillLibraryShape(section, "HEB200");
			model.CrossSection.Add(section);
			// 157e-6 m2 is the 157 mm2 stress area in the bolt check below. Its grade, 8.8, gives
			// 800 MPa.
			var bolt = new BoltAssembly { Id = 1, Name = "M16 8.8", Diameter = 0.016, TensileStressArea = 157e-6, BoltGrade = new ReferenceElement(grade) };
			model.BoltAssembly.Add(bolt);
			// Builds a segment, an element and a member with one shared id and adds each to its
			// own list. The member refers to the element, and both refer to the HEB200 section.
			Member1D Member(int id, string name, Point3D start, Point3D end)
			{
				var segment = new LineSegment3D { Id = id, StartPoint = new ReferenceElement(start), EndPoint = new ReferenceElement(end) };
				var element = new Element1D { Id = id, Name = name, Segment = new ReferenceElement(segment), CrossSectionBegin = new ReferenceElement(section) };
				var member = new Member1D { Id = id, Name = name, CrossSection = new ReferenceElement(section), Elements1D = { new ReferenceElement(element) } };
				model.LineSegment3D.Add(segment);
				model.Element1D.Add(element);
				model.Member1D.Add(member);
				return member;
			}

			Point3D top = Point(2, 0, 3);
			Member1D column = Member(1, "Column", node, top);
			// The beam runs from x = -3 to the node, so position 1 on the beam is its end at the
			// connection.
			Member1D beam = Member(2, "Beam", Point(3, -3, 0), node);
			var group = new LoadGroupEC { Id = 1, Name = "LG1" };
			model.LoadGroup.Add(group);
			model.LoadCase.Add(new LoadCase { Id = 1, Name = "LC1", LoadGroup = new ReferenceElement(group) });
			var point = new ConnectionPoint { Id = 1, Name = "CON1", Node = new ReferenceElement(node) };
			point.ConnectedMembers.Add(new ConnectedMember { Id = 1, MemberId = new ReferenceElement(column), IsContinuous = true });
			point.ConnectedMembers.Add(new ConnectedMember { Id = 2, MemberId = new ReferenceElement(beam) });
			model.ConnectionPoint.Add(point);
			// CON2 holds only the column. It appears only when a project is created with both
			// connection ids.
			var head = new ConnectionPoint { Id = 2, Name = "CON2", Node = new ReferenceElement(top) };
			head.ConnectedMembers.Add(new ConnectedMember { Id = 3, MemberId = new ReferenceElement(column) });
			model.ConnectionPoint.Add(head);
			// Segments trace a rectangle from the origin through (0.2, 0), (0.2, 0.3) and (0, 0.3)
			// back to the start, giving a plate of 0.2 x 0.3 m.
			var outline = new PolyLine2D { StartPoint = new Point2D(), Segments = { Line(0.2, 0), Line(0.2, 0.3), Line(0, 0.3), Line(0, 0) } };
			// Local X is global Y, local Y is global Z and local Z is global X. The plate reuses
			// these axes, so it lies across the beam's axis.
			var grid = new BoltGrid { Id = 3, Name = "BG1", BoltAssembly = new ReferenceElement(bolt), Origin = new Point3D(), AxisX = Axis(0, 1, 0), AxisY = Axis(0, 0, 1), AxisZ = Axis(1, 0, 0) };
			// Four bolts on a 0.1 m square.
			grid.Positions.AddRange(new[] { new Point3D(), new Point3D { Z = 0.1 }, new Point3D { Y = 0.1 }, new Point3D { Y = 0.1, Z = 0.1 } });
			// The weld joins parts "1" and "2"; "1" is the plate's OriginalModelId. Its 0.3 m
			// length and 5 mm thickness enter the production cost test.
			model.Connections.Add(new ConnectionData
			{
				ConnectionPoint = new ReferenceElement(point),
				Plates = { new PlateData { Id = 1, Name = "EP1", OriginalModelId = "1", Material = "S355", Thickness = 0.02, Geometry = new Region2D { Outline = outline }, Origin = new Point3D(), AxisX = grid.AxisX, AxisY = grid.AxisY, AxisZ = grid.AxisZ } },
				Welds = { new WeldData { Id = 2, Name = "W1", Material = "E42", Thickness = 0.005, Start = new Point3D(), End = new Point3D { Z = 0.3 }, ConnectedPartIds = { "1", "2" } } },
				BoltGrids = { grid },
			});

			// Loading id 1 is LC1. The test expects the service to report this Qz of 100e3 N as Vz
			// at the beam's End.
			var end = new ResultOnSection { Position = 1 };
			end.Results.Add(new ResultOfInternalForces { Loading = new ResultOfLoading { Id = 1 }, Qz = 100e3 });
			// Member id 2 is the beam.
			var beamResult = new ResultOnMember(new SyneLin.OpenModel.Result.Member { MemberType = MemberType.Member, Id = 2 }, ResultType.InternalForces);
			beamResult.Results.Add(new ResultOnSection { Position = 0 });
			beamResult.Results.Add(end);
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
			// The container carries both the model and its results. The caller deletes the file.
			new OpenModelContainer { OpenModel = model, OpenModelResult = new OpenModelResult { ResultOnMembers = { new ResultOnMembers { Members = { beamResult } } } } }.OpenModelContainerToFile(path);
			return path;
		}

		private static Vector3D Axis(double x, double y, double z) => new Vector3D { X = x, Y = y, Z = z };

		/// <summary>
		/// Only the end point is set; each segment starts where the previous one ended, the first
		/// one at the polyline's start point.
		/// </summary>
		private static LineSegment2D Line(double x, double y) => new LineSegment2D { EndPoint = new Point2D { X = x, Y = y } };

		[Fact]
		public async Task RunsTheServiceFromItsFolderAttachesByUrlAndStopsIt()
		{
			// Registered in every test, as either may run first.
			ApiServiceFactoryRegistration.RegisterFactories();
			ClientProvider<IConnectionApiClient> provider = ClientProvider<IConnectionApiClient>.Instance;
			string path = WriteModel();
			IConnectionApiClient client;
			try
			{
				client = await provider.InitializeAsync(ServiceDirectory);
				Assert.True(provider.IsInitialized);
				// The provider hands back the very client it initialized.
				Assert.Same(client, provider.GetClientAsync());
				// Kept to compare with the attached client's answer below.
				string version = await client.ClientApi.GetVersionAsync();

				ConProject project = await client.Project.CreateProjectFromIomFileAsync(path);
				Assert.Equal("CON1", project.Connections.Single().Name);
				ConConnection connection = (await client.Connection.GetConnectionsAsync(project.ProjectId)).Single();
				Assert.Equal(new[] { "Column", "Beam" }, (await client.Member.GetMembersAsync(project.ProjectId, connection.Id)).Select(m => m.Name));
				ConLoadEffectMemberLoad beamEnd = (await client.LoadEffect.GetLoadEffectsAsync(project.ProjectId, connection.Id)).Single().MemberLoadings.Single(l => l.MemberId == 2);
				Assert.Equal((ConLoadEffectPositionEnum.End, 100e3), (beamEnd.Position, beamEnd.SectionLoad.Vz));
				// The four materials come back in the order they were added to the model.
				Assert.Equal(new[] { typeof(MatSteelEc2), typeof(MatSteelEc2), typeof(MatWeldingEc2), typeof(MaterialBoltGradeEc2) }, (await client.Material.GetAllMaterialsAsync(project.ProjectId)).Select(m => m.GetType()));

				// 100 kN on four M16 8.8 bolts: 25 kN each against 0.6 * 800 MPa * 157 mm2 / 1.25 = 60.3 kN.
				var calculation = new ConCalculationParameter { ConnectionIds = { connection.Id } };
				CheckResSummary bolts = (await client.Calculation.CalculateAsync(project.ProjectId, calculation)).Single().ResultSummary.Single(s => s.Name == "Bolts");
				// 0.6 * 800e6 * 157e-6 / 1.25 = 60288 N, so the expected check value is 25000 /
				// 60288 ≈ 0.41468, compared to 6 decimals.
				Assert.Equal(25e3 / (0.6 * 800e6 * 157e-6 / 1.25), bolts.CheckValue, 6);
				Assert.True((await client.Calculation.GetResultsAsync(project.ProjectId, calculation)).Single().CheckResPlate.Single().CheckStatus);
				// The export is parsed back from XML to show the plate survived the round trip.
				OpenModelContainer exported = Tools.OpenModelContainerFromXml(await client.Export.ExportIomAsync(project.ProjectId, connection.Id));
				Assert.Equal("EP1", exported.OpenModel.Connections.Single().Plates.Single().Name);

				using (IConnectionApiClient attached = await ApiServiceFactoryRegistry.CreateClientAsync<IConnectionApiClient>(client.ClientApi.GetBasePath()))
				{
					Assert.Equal(version, await attached.ClientApi.GetVersionAsync());
					// The attached client sees the project state left by the calculation above, so
					// it reached the same service.
					Assert.True((await attached.Connection.GetConnectionsAsync(project.ProjectId)).Single().IsCalculated);
				}

				// Attached to an address where no service listens: the call fails, with no status.
				using (IConnectionApiClient unreachable = await ApiServiceFactoryRegistry.CreateClientAsync<IConnectionApiClient>("http://127.0.0.1:" + FreePort()))
				{
					ApiException e = await Assert.ThrowsAsync<ApiException>(() => unreachable.ClientApi.GetVersionAsync());
					// Code 0 means no HTTP response arrived at all.
					Assert.Equal(0, e.ErrorCode);
				}
			}
			finally
			{
				// Disposing in finally stops the service even when an assertion fails.
				provider.Dispose();
				File.Delete(path);
			}

			Assert.False(provider.IsInitialized);
			// After disposal, the first client fails with no response, so the service is gone.
			Assert.Equal(0, (await Assert.ThrowsAsync<ApiException>(() => client.ClientApi.GetVersionAsync())).ErrorCode);
		}

		[Fact]
		public async Task RefusesAFolderThatDoesNotExist()
		{
			ApiServiceFactoryRegistration.RegisterFactories();
			// A fresh random name under the temp folder, never created.
			string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			await Assert.ThrowsAsync<ArgumentException>(() => ClientProvider<IConnectionApiClient>.Instance.InitializeAsync(missing));
			// The failed call leaves the shared provider uninitialized.
			Assert.False(ClientProvider<IConnectionApiClient>.Instance.IsInitialized);
		}
	}
}
