// Stand-in for the connection calculation service: connection templates. A template file here is Open Model XML (a
// model, or a container of one); the plates, welds and bolt grids of its first connection are the operations it adds,
// and the materials and bolt assemblies they name are the library items mapped onto the project's.
using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.Api.Connection.Model;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Material;

namespace PrideZa.ConnectionRestApi
{
	internal static class Templates
	{
		private static (OpenModel Model, ConnectionData Data) Read(string template)
		{
			if (string.IsNullOrWhiteSpace(template))
			{
				throw new ArgumentException("The template is empty.");
			}

			OpenModel model = Projects.Read(template).Model;
			return (model, model.Connections.FirstOrDefault() ?? throw new ArgumentException("The template holds no connection."));
		}

		/// <summary>Each library item of the template onto the project's item of that name, else onto the project's first of its kind.</summary>
		public static TemplateConversions Mapping(Project project, string template)
		{
			(OpenModel model, ConnectionData data) = Read(template);
			var mapping = new TemplateConversions { CountryCode = (model.OriginSettings ?? project.Model.OriginSettings)?.CountryCode.ToString() };
			mapping.Conversions.AddRange(Conversions(data.Plates.Select(p => p.Material), project.Model.MatSteel.Select(m => m.Name)));
			mapping.Conversions.AddRange(Conversions(data.Welds.Select(w => w.Material), project.Model.MatWelding.Select(m => m.Name)));
			mapping.Conversions.AddRange(Conversions(data.BoltGrids.Select(g => (g.BoltAssembly?.Element as BoltAssembly)?.Name), project.Model.BoltAssembly.Select(b => b.Name)));
			return mapping;
		}

		private static IEnumerable<BaseTemplateConversion> Conversions(IEnumerable<string> templateNames, IEnumerable<string> projectNames)
		{
			List<string> names = projectNames.ToList();
			return templateNames.Where(n => n != null).Distinct().Select(n => new BaseTemplateConversion
			{
				OriginalValue = n,
				NewValue = names.Contains(n) ? n : names.FirstOrDefault() ?? n,
			});
		}

		/// <summary>
		/// Adds the template's plates, welds and bolt grids to the connection as new operations, their library items mapped, each with
		/// an id of its own (a plate's original model id too) and, where its name is taken, the name followed by that id.
		/// </summary>
		public static ConTemplateApplyResult Apply(Project project, Connection connection, ConTemplateApplyParam param)
		{
			(_, ConnectionData data) = Read(param.ConnectionTemplate);
			TemplateConversions mapping = param.Mapping ?? Mapping(project, param.ConnectionTemplate);
			string Map(string name) => mapping.Conversions.FirstOrDefault(c => c.OriginalValue == name)?.NewValue ?? name;

			int nextId = connection.Data.Plates.Select(p => p.Id).Concat(connection.Data.Welds.Select(w => w.Id)).Concat(connection.Data.BoltGrids.Select(b => b.Id))
				.DefaultIfEmpty().Max() + 1;
			var plateIds = new Dictionary<int, PlateData>();
			var names = new HashSet<string>(connection.Operations.Select(o => o.Info.Name));
			string Own(string name, int id) => names.Add(name) ? name : $"{name}_{id}";
			var result = new ConTemplateApplyResult();
			foreach (PlateData plate in data.Plates)
			{
				plateIds[plate.Id] = plate;
				plate.Id = nextId++;
				plate.OriginalModelId = plate.Id.ToString();
				plate.Name = Own(plate.Name, plate.Id);
				plate.Material = Map(plate.Material);
				connection.Data.Plates.Add(plate);
				result.Operations.Add(connection.AddOperation(plate, false).Info);
			}

			foreach (WeldData weld in data.Welds)
			{
				weld.Id = nextId++;
				weld.Name = Own(weld.Name, weld.Id);
				weld.Material = Map(weld.Material);
				weld.ConnectedPartIds = weld.ConnectedPartIds.Select(id => int.TryParse(id, out int old) && plateIds.TryGetValue(old, out PlateData plate) ? plate.OriginalModelId : id).ToList();
				connection.Data.Welds.Add(weld);
				result.Operations.Add(connection.AddOperation(weld, false).Info);
			}

			foreach (BoltGrid grid in data.BoltGrids)
			{
				grid.Id = nextId++;
				grid.Name = Own(grid.Name, grid.Id);
				string assembly = Map((grid.BoltAssembly?.Element as BoltAssembly)?.Name);
				grid.BoltAssembly = assembly == null ? null : new ReferenceElement(project.AddBoltAssembly(assembly));
				grid.ConnectedParts = grid.ConnectedParts.Select(r => r.TypeName == nameof(PlateData) && plateIds.TryGetValue(r.Id, out PlateData plate) ? new ReferenceElement(plate) : r).ToList();
				connection.Data.BoltGrids.Add(grid);
				result.Operations.Add(connection.AddOperation(grid, false).Info);
			}

			connection.Changed();
			return result;
		}
	}
}
