/*
 * Converts SAF input into a ModelBIM. The SAF stream is read into a SAFModel, which is then passed
 * to the BIM importer together with a JSON persistence store. Any persistence saved earlier for
 * this input is loaded before the import and written back after it. Restoring objects from tokens
 * is never supported.
 */
using PrideZa.BimApi;
using PrideZa.BimImporter;
using PrideZa.BimImporter.Persistence;
using PrideZa.Plugin;
using PrideZa.SAF2IOM.BimApi;
using System.IO;

namespace PrideZa.SAF2IOM
{
	public class SAF2IOMConverter
	{
		private readonly Saf2BimApiModelConverter _converter = new Saf2BimApiModelConverter();

		public SAF2IOMConverter()
		{
		}

		public ModelBIM Convert(ISafConverterInput converterInput)
		{
			// The SAF stream is disposed only after both conversion and import finish, because
			// CreateModelBIM runs inside this block.
			using (var utcStream = converterInput.GetSafStream())
			{
				SAFModel bimModel = _converter.Convert(utcStream, converterInput.CountryCode);
				return CreateModelBIM(bimModel, converterInput);
			}
		}

		private ModelBIM CreateModelBIM(IIdeaModel bimModel, ISafConverterInput converterInput)
		{
			var logger = SafIomLogger.GetLogger();
			JsonPersistence persistence = new JsonPersistence(logger);

			// When no persistence exists, the store starts empty and is still saved after import.
			if (converterInput.PersistenceExists())
			{
				using (StreamReader reader = new StreamReader(converterInput.GetPersistenceStream(false), System.Text.Encoding.UTF8))
				{
					persistence.Load(reader);
				}
			}

			Project project = new Project(logger, persistence, new ObjectRestorerDummy());

			var importerConfiguration = new SAFBimImporterConfiguration();

			var modelBim = PrideZa.BimImporter.BimImporter.Create(bimModel, project, SafIomLogger.GetLogger(),
				new DefaultGeometryProvider(SafIomLogger.GetLogger(), bimModel), importerConfiguration).ImportConnections(converterInput.CountryCode);

			// This runs only after ImportConnections returns, so if the import throws, nothing is
			// written.
			using (StreamWriter writer = new StreamWriter(converterInput.GetPersistenceStream(true), System.Text.Encoding.UTF8))
			{
				persistence.Save(writer);
			}

			return modelBim;
		}

		private class ObjectRestorerDummy : IObjectRestorer
		{
			public IIdeaPersistentObject Restore(IIdeaPersistenceToken token)
			{
				throw new System.NotSupportedException("Restoring of objects is not supported.");
			}
		}
	}
}
