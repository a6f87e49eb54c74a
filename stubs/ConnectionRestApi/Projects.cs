// Stand-in for the connection calculation service: the projects it holds, each made from an Open Model file.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using PrideZa.Api.Connection.Model;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Result;

namespace PrideZa.ConnectionRestApi
{
	internal sealed class Projects
	{
		private readonly ConcurrentDictionary<Guid, Project> projects = new ConcurrentDictionary<Guid, Project>();

		public Project this[Guid id] => projects.TryGetValue(id, out Project project) ? project : throw ServiceException.NotFound("Project " + id);

		/// <summary>
		/// A project from Open Model XML (a model, or a container of a model with its results): the connection points
		/// with the given ids become its connections, or the first one when no id is given.
		/// </summary>
		public ConProject Import(string xml, List<int> connectionPointIds)
		{
			(OpenModel model, OpenModelResult result) = Read(xml);
			var points = connectionPointIds.Count == 0
				? model.ConnectionPoint.Take(1).ToList()
				: connectionPointIds.Select(id => model.ConnectionPoint.FirstOrDefault(p => p.Id == id) ?? throw new ArgumentException($"The model has no connection point {id}.")).ToList();
			if (points.Count == 0)
			{
				throw new ArgumentException("The model has no connection point.");
			}

			var project = new Project(Guid.NewGuid(), model, result);
			project.Connections.AddRange(points.Select(point => new Connection(project, point)));
			projects[project.Id] = project;
			return project.Info;
		}

		/// <summary>The model of Open Model XML (a model, or a container of a model with its results) and its results, if any.</summary>
		public static (OpenModel Model, OpenModelResult Result) Read(string xml)
		{
			if (RootName(xml) != nameof(OpenModelContainer))
			{
				return (OpenModel.LoadFromString(xml), null);
			}

			OpenModelContainer container = Tools.OpenModelContainerFromXml(xml);
			return (container.OpenModel ?? throw new ArgumentException("The container holds no model."), container.OpenModelResult);
		}

		private static string RootName(string xml)
		{
			using (XmlReader reader = XmlReader.Create(new StringReader(xml)))
			{
				reader.MoveToContent();
				return reader.LocalName;
			}
		}
	}
}
