// Stand-in for the connection calculation service: its endpoints, as the REST client (008) calls them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using PrideZa.Api.Connection.Model;
using PrideZa.Api.Connection.Model.Material;
using PrideZa.ConnectionApi.Model;
using SyneLin.OpenModel.Material;

namespace PrideZa.ConnectionRestApi
{
	/// <summary>
	/// Endpoints are built from the project route P and the connection route C. JSON bodies are
	/// read with Newtonsoft under Program.Json, and a body that deserializes to null throws
	/// ArgumentException. Each handler looks its project up through the Projects indexer and runs
	/// under a lock on that Project object, so requests on one project run one at a time. Results
	/// go back as JSON text, or as a bare 200 when the handler yields null, which the Action
	/// overload of InConnection always does. Calculate looks up every listed connection before
	/// running any checks (the inner ToList), so a lookup that throws does so before any
	/// connection's results change. The results endpoint throws for a connection that has no
	/// results yet.
	/// </summary>
	internal static class Routes
	{
		private const string P = "/api/5/projects/{projectId:guid}";
		private const string C = P + "/connections/{connectionId:int}";

		public static void Map(WebApplication app, Projects projects)
		{
			app.MapGet("/api/5/version", () => Results.Text(Program.Version));
			app.MapPost("/api/5/projects/import-iom", async Task<IResult> (HttpContext context) =>
				Json(projects.Import(await Read<string>(context), context.Request.Query["connectionsToCreate"].Select(int.Parse).ToList())));

			app.MapGet(P + "/connections", (Guid projectId) => InProject(projects, projectId, p => p.Connections.Select(c => c.Info).ToList()));
			app.MapPut(C, async (HttpContext context, Guid projectId, int connectionId) =>
			{
				var connection = await Read<ConConnection>(context);
				return InConnection(projects, projectId, connectionId, (p, c) => c.Update(connection));
			});
			app.MapGet(C + "/production-cost", (Guid projectId, int connectionId) => InConnection(projects, projectId, connectionId, (p, c) => Costs.Of(c)));

			app.MapGet(C + "/members", (Guid projectId, int connectionId) => InConnection(projects, projectId, connectionId, (p, c) => c.Members));
			app.MapPut(C + "/members", async (HttpContext context, Guid projectId, int connectionId) =>
			{
				var member = await Read<ConMember>(context);
				return InConnection(projects, projectId, connectionId, (p, c) => c.UpdateMember(member));
			});

			app.MapGet(C + "/load-effects", (Guid projectId, int connectionId) => InConnection(projects, projectId, connectionId, (p, c) => c.LoadEffects));
			app.MapPost(C + "/load-effects", async (HttpContext context, Guid projectId, int connectionId) =>
			{
				var loadEffect = await Read<ConLoadEffect>(context);
				return InConnection(projects, projectId, connectionId, (p, c) => c.AddLoadEffect(loadEffect));
			});
			app.MapPut(C + "/load-effects", async (HttpContext context, Guid projectId, int connectionId) =>
			{
				var loadEffect = await Read<ConLoadEffect>(context);
				return InConnection(projects, projectId, connectionId, (p, c) => c.UpdateLoadEffect(loadEffect));
			});

			app.MapGet(C + "/parameters", (Guid projectId, int connectionId, bool? includeHidden) =>
				InConnection(projects, projectId, connectionId, (p, c) => c.Parameters(includeHidden == true)));
			app.MapPut(C + "/parameters", async (HttpContext context, Guid projectId, int connectionId) =>
			{
				var updates = await Read<List<IdeaParameterUpdate>>(context);
				return InConnection(projects, projectId, connectionId, (p, c) => c.UpdateParameters(updates));
			});
			app.MapPost(C + "/evaluate-expression", async (HttpContext context, Guid projectId, int connectionId) =>
			{
				string expression = await Read<string>(context);
				return Results.Text(Locked(projects[projectId], p => p.Connection(connectionId).Evaluate(expression)));
			});

			app.MapGet(C + "/operations", (Guid projectId, int connectionId) => InConnection(projects, projectId, connectionId, (p, c) => c.Operations.Select(o => o.Info).ToList()));
			app.MapDelete(C + "/operations", (Guid projectId, int connectionId) => InConnection(projects, projectId, connectionId, (p, c) => c.DeleteOperations(o => true)));
			app.MapGet(C + "/operations/common-properties", (Guid projectId, int connectionId) => InConnection(projects, projectId, connectionId, (p, c) => c.Common));
			app.MapPut(C + "/operations/common-properties", async (HttpContext context, Guid projectId, int connectionId) =>
			{
				var common = await Read<ConOperationCommonProperties>(context);
				return InConnection(projects, projectId, connectionId, (p, c) => c.SetCommon(common));
			});

			app.MapPost(P + "/connections/calculate", async (HttpContext context, Guid projectId) =>
			{
				var parameter = await Read<ConCalculationParameter>(context);
				return InProject(projects, projectId, p => parameter.ConnectionIds.Select(p.Connection).ToList().Select(c =>
				{
					c.Results = Checks.Run(c);
					c.Info.IsCalculated = true;
					c.Info.AnalysisType = parameter.AnalysisType;
					return new ConResultSummary { ResultSummary = c.Results.CheckResSummary };
				}).ToList());
			});
			app.MapPost(P + "/connections/results", async (HttpContext context, Guid projectId) =>
			{
				var parameter = await Read<ConCalculationParameter>(context);
				return InProject(projects, projectId, p => parameter.ConnectionIds.Select(p.Connection)
					.Select(c => c.Results ?? throw new ArgumentException($"Connection {c.Info.Id} is not calculated.")).ToList());
			});

			app.MapGet(P + "/materials", (Guid projectId) => Library(projects, projectId, p => p.Materials()));
			app.MapGet(P + "/materials/cross-sections", (Guid projectId) => Library(projects, projectId, p => p.Model.CrossSection.OfType<SyneLin.OpenModel.CrossSection.CrossSectionParameter>()));
			app.MapGet(P + "/materials/bolt-assemblies", (Guid projectId) => Library(projects, projectId, p => p.Model.BoltAssembly));
			app.MapGet(P + "/materials/bolt-grade", (Guid projectId) => Library(projects, projectId, p => p.Model.MatBoltGrade));
			MapAdd<ConMprlElement>(app, projects, "steel", (p, e) => p.AddMaterial(p.Model.MatSteel, typeof(MatSteelEc2), e.MprlName));
			MapAdd<ConMprlElement>(app, projects, "concrete", (p, e) => p.AddMaterial(p.Model.MatConcrete, typeof(MatConcreteEc2), e.MprlName));
			MapAdd<ConMprlElement>(app, projects, "welding", (p, e) => p.AddMaterial(p.Model.MatWelding, typeof(MatWeldingEc2), e.MprlName));
			MapAdd<ConMprlElement>(app, projects, "bolt-grade", (p, e) => p.AddMaterial(p.Model.MatBoltGrade, typeof(MaterialBoltGradeEc2), e.MprlName));
			MapAdd<ConMprlElement>(app, projects, "bolt-assemblies", (p, e) => p.AddBoltAssembly(e.MprlName));
			MapAdd<ConMprlCrossSection>(app, projects, "cross-sections", (p, e) => p.AddCrossSection(e.MaterialName, e.MprlName));

			app.MapPost(C + "/get-default-mapping", async (HttpContext context, Guid projectId, int connectionId) =>
			{
				var parameter = await Read<ConTemplateMappingGetParam>(context);
				return InConnection(projects, projectId, connectionId, (p, c) => Templates.Mapping(p, parameter.Template));
			});
			app.MapPost(C + "/apply-template", async (HttpContext context, Guid projectId, int connectionId) =>
			{
				var parameter = await Read<ConTemplateApplyParam>(context);
				return InConnection(projects, projectId, connectionId, (p, c) => Templates.Apply(p, c, parameter));
			});
			app.MapDelete(C + "/clear-design", (Guid projectId, int connectionId) => InConnection(projects, projectId, connectionId, (p, c) => c.DeleteOperations(o => !o.Info.IsImported)));

			app.MapGet(C + "/export-iom", (Guid projectId, int connectionId) =>
				Results.Text(Locked(projects[projectId], p => Exports.Iom(p, p.Connection(connectionId))), "application/xml"));
			app.MapGet(C + "/export-ifc", (Guid projectId, int connectionId) =>
				Results.Text(Locked(projects[projectId], p => Exports.Ifc(p, p.Connection(connectionId)))));
			app.MapGet(C + "/report/pdf", (Guid projectId, int connectionId) =>
				Results.Bytes(Locked(projects[projectId], p => Exports.Pdf(p, p.Connection(connectionId))), "application/pdf"));
			app.MapGet(C + "/report/word", (Guid projectId, int connectionId) =>
				Results.Bytes(Locked(projects[projectId], p => Exports.Word(p, p.Connection(connectionId))), "application/vnd.openxmlformats-officedocument.wordprocessingml.document"));
		}

		private static void MapAdd<T>(WebApplication app, Projects projects, string kind, Func<Project, T, object> add)
		{
			app.MapPost(P + "/materials/" + kind, async (HttpContext context, Guid projectId) =>
			{
				T element = await Read<T>(context);
				return InProject(projects, projectId, p => add(p, element));
			});
		}

		/// <summary>A list of library items, each naming its Open Model class.</summary>
		private static IResult Library(Projects projects, Guid projectId, Func<Project, IEnumerable<object>> items)
		{
			List<object> list = Locked(projects[projectId], p => items(p).ToList());
			return Results.Text(JsonConvert.SerializeObject(list, typeof(List<object>), Program.Json), "application/json");
		}

		/// <summary>Requests on one project are served one at a time.</summary>
		private static T Locked<T>(Project project, Func<Project, T> action)
		{
			lock (project)
			{
				return action(project);
			}
		}

		private static IResult InProject(Projects projects, Guid projectId, Func<Project, object> action) => Json(Locked(projects[projectId], action));

		private static IResult InConnection(Projects projects, Guid projectId, int connectionId, Func<Project, Connection, object> action) =>
			Json(Locked(projects[projectId], p => action(p, p.Connection(connectionId))));

		private static IResult InConnection(Projects projects, Guid projectId, int connectionId, Action<Project, Connection> action) =>
			InConnection(projects, projectId, connectionId, (p, c) => { action(p, c); return null; });

		private static async Task<T> Read<T>(HttpContext context)
		{
			using (var reader = new StreamReader(context.Request.Body))
			{
				return JsonConvert.DeserializeObject<T>(await reader.ReadToEndAsync(), Program.Json) ?? throw new ArgumentException("The request has no body.");
			}
		}

		private static IResult Json(object value) => value == null ? Results.Ok() : Results.Text(JsonConvert.SerializeObject(value, Program.Json), "application/json");
	}
}
