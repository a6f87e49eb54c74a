/*
 * Runs the connection components as the host solves them, against a service started from the build
 * folder or on a chosen port. Each test places components with Add, wires one component's output
 * into the next with Out, solves with SolveUntil, and reads outputs with Value, One and All. Most
 * tests start from Connect or Connection, so they work on the CON1 connection of the model
 * WriteModel writes for each test instance. xUnit calls Dispose after every test, which disposes
 * the shared ClientProvider and deletes the model. Each test therefore begins unconnected, in
 * series with ConnectionApiTests through their shared collection.
 */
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
		/// <summary>
		/// Each constant is the component id the tests pass to Add to place that component.
		/// </summary>
		private const string Attacher = "424CBD71-433A-4F92-87BB-0CD8F059A28C", Runner = "F9C90AC2-4669-44F3-A76B-F6CF743D4B4C",
			CreateProject = "DCD71E60-44ED-4DA3-832C-09579500345A", GetConnections = "100720E0-9720-4753-870B-97AAAD0B55A7",
			UpdateConnections = "AF397096-D5CF-4BDE-80C4-B341CF1DC3EF", GetMembers = "F730E6CC-C88F-43B1-A0B5-7E21618DB7BE",
			UpdateMembers = "C010BF11-E1D1-4FC2-87C8-F067F5F3BB67", GetLoadEffects = "AFCCF379-46EB-4C26-A5D8-36034B820FEC",
			UpdateLoadEffects = "991B3765-A9FD-43FA-8842-08181F9A4D01", GetOperations = "EEC5DACF-798D-4235-9AEB-78B89CC1EE59",
			UpdateOperations = "BD5CF6F0-0A9A-4E4F-8B3E-E9D1A514555D", DeleteOperations = "20598464-91BD-47FC-9AA2-EBD0BA7652CC",
			GetParameters = "F4EF04B0-5F3C-4715-9B7F-022D3B508D9C", UpdateParameters = "9773D9C7-9BBE-45A5-9227-C57A2675A279",
			EvaluateExpression = "6f648364-bc5b-48b5-b6ce-eabbb2da0f7a", GetProductionCost = "D70EC080-906E-4EE8-8261-993CAE99BFA8",
			GetMaterials = "C25CEC2B-A110-47EC-867B-2BDC0A9E6B36", UpdateMaterials = "D4C35599-203B-4824-9D20-3EDDDFD5DDA8",
			GetCrossSections = "B472CD6F-2B43-4FF5-945B-F94AE2428980", UpdateCrossSections = "E6D18E29-CD53-4091-8B9F-3F2190C2A0E5",
			GetBoltAssemblies = "B4E80F8F-9175-494C-B59D-092A4C96883B", UpdateBoltAssemblies = "5B565B84-C28B-413D-9655-D45E1621B612",
			ImportTemplate = "89d4f56f-4e1f-4936-a4d4-246e206b20dd", GetTemplateMapping = "c86d8e8b-e355-4c30-96bc-0bcf1b28d4e0",
			TemplateAssign = "1f6e142d-2275-4f89-b1ea-724fa7740231", ApplyTemplate = "85640013-5479-4fe2-b161-8dc559eb93ef",
			Calculate = "5910581E-1A16-472A-8C71-E952AB1D23F6", GetResults = "7B55BB63-9B99-4B8B-B211-3AFF17827EF4",
			DeconstructResult = "9D2CCE58-9DB0-4888-974A-89283E6CA2D9", DeconstructObject = "07aa0596-2f87-4df1-992f-ff6d59701114",
			ExportIfc = "7412F0F8-93F5-4F1A-9C7C-54C66348A360", SaveIfc = "60906015-9323-446e-91a9-fc704a261be6",
			ExportIom = "093CE23D-4550-45F1-B484-FA3C092EEA38", ImportIom = "0C13CE3B-6B14-4ED2-B223-537247081CEC",
			SaveXml = "7b16e83b-01ad-4ef6-8ba2-fd281637c4fd", SaveReport = "1ddfa8f9-2e67-40ea-b6ac-3b9b2e52d293",
			MaterialByName = "2e21f229-9452-4547-af1c-3e3610fa34e4", ShapeByName = "26053b6a-8080-4a2f-b108-7f2d2d9ce827",
			CrossSection = "a950ba07-160b-40e7-b07e-f498bc572df6", BoltAssembly = "28f281f2-65db-4af0-a677-c588bafb41aa";

		/// <summary>
		/// Each test instance writes its own model file.
		/// </summary>
		private readonly string _model = ConnectionApiTests.WriteModel();

		public void Dispose()
		{
			// Ends the connection so the next test starts without a client; the not-initialized
			// test relies on this.
			ClientProvider<IConnectionApiClient>.Instance.Dispose();
			File.Delete(_model);
		}

		/// <summary>
		/// The cast fails for components without a run button. The returned action is handed to
		/// SolveUntil as the press.
		/// </summary>
		private static Action Press(GH_Component component) => ((RunBtnComponent)component).ButtonPress;

		/// <summary>
		/// Single demands exactly one error message.
		/// </summary>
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
			// Given only the model file, CreateProject makes a project holding CON1 alone.
			return Add(GetConnections, Out(Add(CreateProject, _model)));
		}

		[Fact]
		public void RunnerStartsTheServiceFromItsFolderAndAttacherAttachesByUrl()
		{
			string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			GH_Component runner = Add(Runner, missing), attacher = Add(Attacher, "http://127.0.0.1:" + ConnectionApiTests.FreePort());
			// Solved without a press, the attacher stays inactive and reports that as a
			// blank-level message.
			SolveUntil(attacher);
			Assert.Equal("Component is not active.", attacher.RuntimeMessages(GH_RuntimeMessageLevel.Blank).Single());
			SolveUntil(runner, Press(runner));
			// Pressing the runner on a missing folder gives this error instead of a connection.
			Assert.Equal($"Directory '{missing}' does not exist.", Error(runner));

			runner = Connect();
			// Output 0 is the connected flag; output 1 is the service version.
			Assert.True((bool)Value(runner));
			string version = (string)Value(runner, 1);
			Assert.NotEmpty(version);

			int port = ConnectionApiTests.FreePort();
			// The service executable takes the port as its argument. UseShellExecute false starts
			// it directly as a child process.
			using (Process service = Process.Start(new ProcessStartInfo(Path.Combine(ConnectionApiTests.ServiceDirectory, "IdeaStatiCa.ConnectionRestApi"), port.ToString(CultureInfo.InvariantCulture)) { UseShellExecute = false }))
			{
				try
				{
					// Polls every 200 ms, for up to 60 s, until the port accepts a TCP connection.
					for (DateTime deadline = DateTime.Now.AddSeconds(60); !Listens(port) && DateTime.Now < deadline;)
						Thread.Sleep(200);
					// Nothing listens at the attacher's address: the call fails and the client is dropped.
					SolveUntil(attacher, Press(attacher));
					Assert.StartsWith("Error calling GetVersion: ", Error(attacher));
					Assert.Empty(All(attacher));
					// The failed attach also dropped the runner's earlier connection.
					Assert.False(ClientProvider<IConnectionApiClient>.Instance.IsInitialized);
					// Pressed again at the corrected address, it connects there; placing another component keeps that connection.
					attacher.Params.Input[0].SetPersistentData("http://127.0.0.1:" + port);
					SolveUntil(attacher, Press(attacher));
					// Outputs 0 to 2 are the connected flag, the address and the version. The
					// version matches the runner's, since both services come from the same folder.
					Assert.Equal(new object[] { true, "http://127.0.0.1:" + port, version }, new[] { 0, 1, 2 }.Select(i => Value(attacher, i)));
					// This runner is placed but never pressed.
					Add(Runner, ConnectionApiTests.ServiceDirectory);
					GH_Component project = Add(CreateProject, _model);
					SolveUntil(project);
					Assert.Equal("CON1", One<GH_ConProject>(project).Connections.Single().Name);
					Assert.Equal("http://127.0.0.1:" + port, ClientProvider<IConnectionApiClient>.Instance.GetClientAsync().ClientApi.GetBasePath());
				}
				finally
				{
					// Kill runs in finally, so the process started here always ends. The provider
					// is left for Dispose.
					service.Kill();
				}
			}
		}

		/// <summary>
		/// The TcpClient constructor connects at once. A refused connection raises SocketException,
		/// which reads as not listening, and a successful one is closed straight away.
		/// </summary>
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
		public void ProjectsAreCreatedFromOpenModelFilesAndTheirConnectionsReadAndUpdated()
		{
			Connect();
			// The third input picks connection ids 1 and 2, so this project also holds CON2.
			GH_Component first = Add(CreateProject, _model), both = Add(CreateProject, _model, new object[] { 1, 2 });
			// Filtered to connection id 2, output 1 holds only CON2.
			GH_Component head = Add(GetConnections, Out(both), 2);
			SolveUntil(head);
			SolveUntil(first);
			Assert.Equal(new[] { "CON1" }, One<GH_ConProject>(first).Connections.Select(c => c.Name));
			Assert.Equal(new[] { "CON1", "CON2" }, One<GH_ConProject>(both).Connections.Select(c => c.Name));
			// Both components work on the same project.
			Assert.Equal(One<GH_ConProject>(both).ProjectId, One<GH_ConProject>(head).ProjectId);

			// The rename is made on a duplicate, not on the object that head outputs.
			var renamed = (GH_ConConnection)One<GH_ConConnection>(head, 1).Duplicate();
			renamed.Name = "Column head";
			GH_Component update = Add(UpdateConnections, Out(both), renamed);
			GH_Component connections = Add(GetConnections, Out(update));
			SolveUntil(connections);
			Assert.Equal("Column head", One<GH_ConConnection>(update, 1).Name);
			// CON1 is untouched and the renamed CON2 keeps its place.
			Assert.Equal(new[] { "CON1", "Column head" }, All(connections, 1).Select(c => ((GH_ConConnection)c).Name));
		}

		[Fact]
		public void MembersAreReadAndUpdated()
		{
			// Filtered to member id 2, the beam.
			GH_Component beam = Add(GetMembers, Out(Connection(), 1), 2);
			SolveUntil(beam);
			var rafter = (GH_ConMember)One<GH_ConMember>(beam, 1).Duplicate();
			Assert.Equal("Beam", rafter.Name);
			rafter.Name = "Rafter";
			GH_Component update = Add(UpdateMembers, Out(beam), rafter);
			GH_Component members = Add(GetMembers, Out(update));
			SolveUntil(members);
			Assert.Equal("Rafter", One<GH_ConMember>(update, 1).Name);
			// Only the beam's name changed; the column keeps its place and name.
			Assert.Equal(new[] { "Column", "Rafter" }, All(members, 1).Select(m => ((GH_ConMember)m).Name));
		}

		[Fact]
		public void LoadEffectsAreReadUpdatedAndAdded()
		{
			GH_Component loadEffects = Add(GetLoadEffects, Out(Connection(), 1));
			SolveUntil(loadEffects);
			var lc1 = (GH_ConLoadEffect)One<GH_ConLoadEffect>(loadEffects, 1).Duplicate();
			Assert.Equal(100e3, lc1.Value.MemberLoadings.Single(l => l.MemberId == 2).SectionLoad.Vz);
			// The beam end's shear goes from 100 kN to 150 kN.
			lc1.Value.MemberLoadings.Single(l => l.MemberId == 2).SectionLoad.Vz = 150e3;
			// Wind has no id; the service numbers it 2, after LC1's 1.
			var wind = new GH_ConLoadEffect(new ConLoadEffect { Name = "Wind", MemberLoadings = { new ConLoadEffectMemberLoad { MemberId = 1 } } });
			GH_Component update = Add(UpdateLoadEffects, Out(loadEffects), new object[] { lc1, wind });
			// Output 0 is the connection the load effects belong to.
			GH_Component check = Add(GetLoadEffects, Out(update));
			SolveUntil(check);
			Assert.Equal(new[] { (1, "LC1"), (2, "Wind") }, All(update, 1).Select(l => (((GH_ConLoadEffect)l).Id, ((GH_ConLoadEffect)l).Name)));
			Assert.Equal(new[] { "LC1", "Wind" }, All(check, 1).Select(l => ((GH_ConLoadEffect)l).Name));
			Assert.Equal(150e3, ((GH_ConLoadEffect)All(check, 1)[0]).Value.MemberLoadings.Single(l => l.MemberId == 2).SectionLoad.Vz);
		}

		[Fact]
		public void OperationsAreReadWithTheirCommonPropertiesUpdatedAndDeleted()
		{
			GH_Component connection = Connection(), operations = Add(GetOperations, Out(connection, 1));
			SolveUntil(operations);
			// The service lists the plate, bolt grid and weld in this order.
			Assert.Equal(new[] { "EP1", "BG1", "W1" }, All(operations, 1).Select(o => ((GH_ConOperation)o).Name));
			var common = (GH_ConOperationCommonProperties)One<GH_ConOperationCommonProperties>(operations, 2).Duplicate();
			// Plate material 1 is S355, weld material 2 is E42, and bolt assembly 1 is M16 8.8.
			Assert.Equal((1, 2, 1), (common.PlateMaterialId, common.WeldMaterialId, common.BoltAssemblyId));
			// Material 4 is S235.
			common.Value.PlateMaterialId = 4;
			// Inputs are the connection, its operations and the edited common properties.
			GH_Component update = Add(UpdateOperations, Out(operations), Out(operations, 1), common);
			SolveUntil(update);
			// All three operations come back from the update.
			Assert.Equal(3, All(update, 1).Count);
			Assert.Equal(4, One<GH_ConOperationCommonProperties>(update, 2).PlateMaterialId);

			// Deleting on the updated connection removes every operation.
			GH_Component after = Add(GetOperations, Out(Add(DeleteOperations, Out(update))));
			SolveUntil(after);
			Assert.Empty(All(after, 1));
		}

		[Fact]
		public void ParametersAreReadUpdatedAndEvaluatedAndTheProductionCostFollows()
		{
			GH_Component plate = Add(GetParameters, Out(Connection(), 1), "EP1_Thickness");
			SolveUntil(plate);
			// The plate's 0.02 m thickness from the model.
			Assert.Equal(0.02, One<GH_IdeaParameter>(plate, 1).ValueData);
			var thickness = (GH_IdeaParameter)One<GH_IdeaParameter>(plate, 1).Duplicate();
			// 0.02 * 1.5 gives 0.03 m.
			thickness.Expression = "EP1_Thickness * 1.5";
			var negative = (GH_IdeaParameter)One<GH_IdeaParameter>(plate, 1).Duplicate();
			// Evaluates to -0.004, which the update refuses.
			negative.Expression = "0 - 0.004";
			GH_Component update = Add(UpdateParameters, Out(plate), thickness), refused = Add(UpdateParameters, Out(plate), negative);
			SolveUntil(refused);
			Assert.Equal("EP1_Thickness: -0.004 is not greater than 0.", Error(refused));
			// The refused update outputs no parameters.
			Assert.Empty(All(refused, 1));
			// Both run on the updated connection: 0.03 * 2 = 0.06, and the cost is taken at the
			// new thickness.
			GH_Component evaluate = Add(EvaluateExpression, Out(update), "EP1_Thickness * 2"), cost = Add(GetProductionCost, Out(update));
			SolveUntil(evaluate);
			SolveUntil(cost);
			// Rounded to 9 places because 0.02 * 1.5 is not exactly 0.03 in floating point.
			Assert.Equal(new[] { ("EP1_Thickness", 0.03), ("W1_Thickness", 0.005) }, All(update, 1).Select(p => (((GH_IdeaParameter)p).Key, Math.Round((double)((GH_IdeaParameter)p).ValueData, 9))));
			// The expression's result comes out as text and is parsed culture-invariantly.
			Assert.Equal(0.06, double.Parse((string)Value(evaluate, 1), CultureInfo.InvariantCulture), 9);
			// A plate of 0.2 x 0.3 x 0.03 m at 2 per kg of steel, 0.3 m of 5 mm weld at 40000 per m2, four bolts at 3.
			Assert.Equal(0.06 * 0.03 * 7850 * 2 + 0.3 * 0.005 * 40000 + 4 * 3, (double)Value(cost, 1), 6);
		}

		[Fact]
		public void MaterialsCrossSectionsAndBoltAssembliesAreAddedByLibraryNameAndRead()
		{
			Connect();
			GH_Component project = Add(CreateProject, _model);
			// Steel S275, concrete C30/37, weld E35 and bolt grade 10.9 of the ECEN library.
			GH_Component update = Add(UpdateMaterials, Out(project), Out(Add(MaterialByName, "S275")), Out(Add(MaterialByName, "C30/37", null, 0)),
				Out(Add(MaterialByName, "E35", null, 4)), Out(Add(MaterialByName, "10.9", null, 3)));
			GH_Component materials = Add(GetMaterials, Out(update), new object[] { 1, 5 });
			// A new IPE300 section of S275 built from library entries.
			GH_Component section = Add(CrossSection, "IPE300", Out(Add(ShapeByName, "IPE300")), Out(Add(MaterialByName, "S275")));
			GH_Component updated = Add(UpdateCrossSections, Out(update), Out(section));
			// The model's HEB200 holds id 1, so filtering on id 2 returns only the new IPE300.
			GH_Component sections = Add(GetCrossSections, Out(updated)), ipe = Add(GetCrossSections, Out(updated), 2);
			// Filtered to id 2, the list holds only the added M20 8.8, not the model's M16 at id
			// 1.
			GH_Component bolts = Add(GetBoltAssemblies, Out(Add(UpdateBoltAssemblies, Out(project), Out(Add(BoltAssembly)))), 2);
			SolveUntil(materials);
			SolveUntil(sections);
			SolveUntil(ipe);
			SolveUntil(bolts);
			// Outputs 1 to 4 hold the steels, concretes, welds and bolt grades, each with the
			// added name after the model's.
			Assert.Equal(new[] { new[] { "S355", "S275" }, new[] { "C30/37" }, new[] { "E42", "E35" }, new[] { "8.8", "10.9" } },
				new[] { 1, 2, 3, 4 }.Select(i => All(materials, i).Select(m => ((GH_IdeaMaterial)m).Name)));
			Assert.Equal(new[] { ("HEB200", "S355"), ("IPE300", "S275") }, All(sections, 1).Select(c => (((GH_IdeaCrossSection)c).Name, ((GH_IdeaCrossSection)c).Value.Material.Name)));
			Assert.Equal((2, "IPE300"), (One<GH_IdeaCrossSection>(ipe, 1).Id, One<GH_IdeaCrossSection>(ipe, 1).Name));
			var bolt = One<GH_IdeaBoltAssembly>(bolts, 1).Value;
			Assert.Equal(("M20 8.8", "8.8"), (bolt.Name, bolt.BoltGrade.Name));
		}

		[Fact]
		public void TemplatesAreImportedMappedAndAppliedWithAndWithoutResetAndExportedAsOpenModel()
		{
			// The test model is a template too: its connection's plate, weld and bolt grid.
			GH_Component connection = Connection(), template = Add(ImportTemplate, _model);
			GH_Component mapping = Add(GetTemplateMapping, Out(connection, 1), Out(template));
			GH_Component assign = Add(TemplateAssign, Out(template), Out(mapping, 2));
			// The template is applied twice in a row without reset.
			GH_Component twice = Add(ApplyTemplate, Out(Add(ApplyTemplate, Out(mapping), Out(assign))), Out(assign));
			// The third input true applies once more with reset.
			GH_Component operations = Add(GetOperations, Out(twice)), reset = Add(ApplyTemplate, Out(operations), Out(assign), true);
			GH_Component afterReset = Add(GetOperations, Out(reset)), iom = Add(ExportIom, Out(afterReset));
			SolveUntil(operations);
			SolveUntil(iom);
			Assert.Equal(new[] { ("S355", "S355"), ("E42", "E42"), ("M16 8.8", "M16 8.8") },
				((TemplateConversions)Value(mapping, 2)).Conversions.Select(c => (c.OriginalValue, c.NewValue)));
			// The applied copies take new names with a suffix.
			Assert.Equal(new[] { "EP1_4", "W1_5", "BG1_6" }, ((ConTemplateApplyResult)Value(reset, 1)).Operations.Select(o => o.Name));
			// Three original operations plus two applied sets of three.
			Assert.Equal(9, All(operations, 1).Count);
			// Reset kept the three imported operations and left a single applied set.
			Assert.Equal(new[] { true, true, true, false, false, false }, All(afterReset, 1).Select(o => ((GH_ConOperation)o).Value.IsImported));

			// The export reads back (the applied weld finds its plate), as the component's model and saved and imported.
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
			// The exported model is written to an XML file and read back by the import component.
			GH_Component import = Add(ImportIom, Out(Add(SaveXml, Out(iom, 1), file)));
			SolveUntil(import);
			// Deleted once solved, as the imported model is already in memory.
			File.Delete(file);
			foreach (GH_IdeaModel model in new[] { One<GH_IdeaModel>(iom, 1), One<GH_IdeaModel>(import) })
				Assert.Equal(new[] { "EP1", "EP1_4" }, model.Value.GetConnectionPoints().Single().GetPlates().Select(p => p.Name));
		}

		[Fact]
		public void ProjectsAreCalculatedAndTheirResultsFilteredAndDeconstructed()
		{
			// Inputs are the project and its connection.
			GH_Component connection = Connection(), calculate = Add(Calculate, Out(connection), Out(connection, 1));
			// Filtered to the Bolts check; output 1 and output 2 feed the two deconstructions
			// below.
			GH_Component results = Add(GetResults, Out(calculate, 1), "Bolts");
			GH_Component bolts = Add(DeconstructResult, Out(results, 1)), plate = Add(DeconstructResult, Out(results, 2));
			GH_Component deconstruct = Add(DeconstructObject, Out(Add(GetConnections, Out(calculate)), 1));
			SolveUntil(bolts);
			SolveUntil(plate);
			SolveUntil(deconstruct);
			Assert.True((bool)Value(calculate, 2));
			Assert.Equal(new[] { "Plates", "Welds", "Bolts", "Anchors", "Concrete block" }, All(calculate, 3).Select(r => ((GH_CheckResSummary)r).Name));
			Assert.Equal("Bolts", Value(bolts));
			// The same 25 kN against 60288 N ratio as in the API test, about 0.41468.
			Assert.Equal(25e3 / (0.6 * 800e6 * 157e-6 / 1.25), (double)Value(bolts, 2), 6);
			// 100 kN over the plate's 0.02 x 0.2 m section: 25 MPa.
			Assert.Equal(new object[] { "EP1", true, 25e6, new[] { 1 } }, new object[] { Value(plate), Value(plate, 1), Value(plate, 3), All(plate, 5).Select(i => i.ScriptVariable()).ToArray() });
			// The connection, read again after calculating, keeps its name CON1; output 5 is true.
			Assert.Equal(("CON1", true), ((string)Value(deconstruct), (bool)Value(deconstruct, 5)));
		}

		[Fact]
		public void ConnectionsAreExportedAsIfcAndOpenModelAndTheirReportSaved()
		{
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			// The document's path gives the components a folder. SaveIfc writes CON1.ifc there, as
			// asserted below.
			_doc.FilePath = Path.Combine(folder, "joint.gh");
			try
			{
				GH_Component connection = Connection();
				GH_Component ifc = Add(ExportIfc, Out(connection, 1)), saveIfc = Add(SaveIfc, Out(connection, 1)), iom = Add(ExportIom, Out(connection, 1));
				// The report goes to report.docx in the same folder.
				GH_Component report = Add(SaveReport, Out(connection, 1), 1, null, Path.Combine(folder, "report.docx"));
				foreach (GH_Component component in new[] { ifc, saveIfc, iom, report })
					SolveUntil(component);
				Assert.Contains("IFCPLATE", (string)Value(ifc, 1));
				Assert.Equal(Path.Combine(folder, "CON1.ifc"), Value(saveIfc, 1));
				Assert.Contains("IFCMECHANICALFASTENER", File.ReadAllText(Path.Combine(folder, "CON1.ifc")));
				Assert.Equal(new[] { "Column", "Beam" }, One<GH_IdeaModel>(iom, 1).Value.GetMembers().Select(m => m.Name));
				Assert.Equal(2, One<GH_IdeaModelResult>(iom, 2).Value.Result.ResultOnMembers.Single().Members.Single().Member.Id);
				// A .docx file is a zip archive with its body at word/document.xml.
				using (var docx = System.IO.Compression.ZipFile.OpenRead((string)Value(report, 1)))
					Assert.NotNull(docx.GetEntry("word/document.xml"));
			}
			finally
			{
				// Removes the folder with all files written into it.
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void AComponentRunBeforeTheServiceIsConnectedSaysSo()
		{
			// No Connect here: the previous test's Dispose left the provider unconnected, and the
			// input is a blank project.
			GH_Component connections = Add(GetConnections, new GH_ConProject(new ConProject()));
			SolveUntil(connections);
			Assert.Equal("Connection to the API service is not initialized. Please use the Service Connector component to connect to the API service.", Error(connections));
			// The failed run outputs no connections.
			Assert.Empty(All(connections, 1));
		}
	}
}
