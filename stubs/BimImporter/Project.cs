// Stand-in for the vendor's BIM importer: gives each object of the BIM model its Open Model id, the same id in each import
// whose persistence holds its token.
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PrideZa.BimApi;
using PrideZa.BimImporter.Persistence;
using PrideZa.Plugin;

namespace PrideZa.BimImporter
{
	public class Project
	{
		private readonly IPluginLogger _logger;
		private readonly JsonPersistence _persistence;

		/// <param name="objectRestorer">brings back objects of earlier imports by their tokens; an import of the model's connections needs none.</param>
		public Project(IPluginLogger logger, JsonPersistence persistence, IObjectRestorer objectRestorer)
		{
			_logger = logger;
			_persistence = persistence;
		}

		/// <summary>The id stored for the object's token; else a new id, above all stored ones, that is stored.</summary>
		public int GetIomId(IIdeaPersistentObject obj)
		{
			JObject token = JObject.Parse(JsonConvert.SerializeObject(obj.Token));
			JsonPersistence.Mapping mapping = _persistence.Mappings.FirstOrDefault(m => JToken.DeepEquals(m.Token, token));
			if (mapping == null)
			{
				mapping = new JsonPersistence.Mapping { IomId = _persistence.Mappings.Select(m => m.IomId).DefaultIfEmpty().Max() + 1, Token = token };
				_persistence.Mappings.Add(mapping);
				_logger.LogTrace($"'{obj.Name}' gets id {mapping.IomId}.");
			}
			return mapping.IomId;
		}
	}
}
