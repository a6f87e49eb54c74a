// Stand-in for the vendor's BIM importer: the Open Model ids given to the objects of earlier imports, by their persistence tokens, kept as JSON.
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PrideZa.Plugin;

namespace PrideZa.BimImporter.Persistence
{
	public class JsonPersistence
	{
		private readonly IPluginLogger _logger;

		public JsonPersistence(IPluginLogger logger) => _logger = logger;

		internal List<Mapping> Mappings { get; private set; } = new List<Mapping>();

		public void Load(TextReader reader)
		{
			Mappings = JsonConvert.DeserializeObject<List<Mapping>>(reader.ReadToEnd()) ?? new List<Mapping>();
			_logger.LogDebug($"Persistence: {Mappings.Count} objects loaded.");
		}

		public void Save(TextWriter writer) => writer.Write(JsonConvert.SerializeObject(Mappings, Formatting.Indented));

		internal sealed class Mapping
		{
			public int IomId { get; set; }

			/// <summary>The token as JSON.</summary>
			public JObject Token { get; set; }
		}
	}
}
