/*
 * Carries analysis results apart from the model XML as an LZ4-compressed MessagePack payload
 * tagged with a format number, then merges them back into one XML document. The merge starts
 * either from an XML string plus a byte array, or from a models file plus a sibling results file.
 * Both routes feed one core method. It checks the root element, loads the models, attaches results
 * by position, and writes the XML again.
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using MessagePack;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Result;
using Tools = PrideZa.Plugin.Xml.Tools;

namespace PrideZa.Plugin
{
	public static class ResultsTransfer
	{
		public const string BlobStorageId = "PrideZa.ResultsTransfer";

		public const int Format = 1;

		/// <summary>
		/// Built once on first use. The resolver handles result types through their XML contracts
		/// and uses a dedicated formatter for the payload wrapper. The decompressed size limit is
		/// raised to int.MaxValue so that large result sets are not rejected.
		/// </summary>
		private static readonly Lazy<MessagePackSerializerOptions> Options = new Lazy<MessagePackSerializerOptions>(() =>
			MessagePackSerializerOptions.Standard
				.WithResolver(new Transfer.XmlContractResolver(typeof(OpenModelResult), new Dictionary<Type, object>
				{
					[typeof(Transfer.ResultsPayload)] = new Transfer.ResultsPayloadFormatter(),
				}))
				.WithCompression(MessagePackCompression.Lz4BlockArray)
				.WithSecurity(MessagePackSecurity.UntrustedData.WithMaximumDecompressedSize(int.MaxValue)));
		
		/// <summary>
		/// Used only to check the root element name, with DTD processing refused.
		/// </summary>
		private static readonly XmlReaderSettings RootReaderSettings = new XmlReaderSettings
		{
			DtdProcessing = DtdProcessing.Prohibit,
			IgnoreComments = true
		};

		public static byte[] Serialize(IEnumerable<OpenModelResult> results)
		{
			// ToList materializes the sequence once and keeps its order, which AttachResults
			// relies on to pair results with models by index.
			Transfer.ResultsPayload payload = new Transfer.ResultsPayload(Format, results.ToList());
			return MessagePackSerializer.Serialize(payload, Options.Value);
		}
		public static List<OpenModelResult> Deserialize(byte[] payload)
		{
			return MessagePackSerializer.Deserialize<Transfer.ResultsPayload>(payload, Options.Value).Results;
		}

		/// <summary>
		/// Attach <paramref name="results"/> back to the owning models, <paramref name="results"/> [i] goes to
		/// <paramref name="models"/> [i]; null models are skipped.
		/// Throws <see cref="InvalidDataException"/> when the counts do not match.
		/// </summary>
		public static void AttachResults(IReadOnlyList<ModelBIM> models, IReadOnlyList<OpenModelResult> results)
		{
			// Pairing is by position, so a mismatch would shift results onto the wrong models. For
			// example, 3 results for 4 models throws instead of silently misaligning them.
			if (results.Count != models.Count)
			{
				throw new InvalidDataException($"{results.Count} results came for {models.Count} models.");
			}

			for (int i = 0; i < models.Count; i++)
			{
				// A null model still uses up its result slot, which keeps the later indices
				// aligned.
				if (models[i] != null)
				{
					models[i].Results = results[i];
				}
			}
		}

		/// <summary>
		/// Locate results file. It is stored next to the models catalog using the same base name
		/// with a different suffix ('BuildModel.xml' => 'BuildModel.Results.msgpack')
		/// </summary>
		public static string ResultsFilePath(string modelsXmlPath)
		{
			// Only the last extension is replaced, so 'a.b.xml' becomes 'a.b.Results.msgpack'.
			return Path.ChangeExtension(modelsXmlPath, ".Results.msgpack");
		}

		/// <summary>
		/// Read list of results from a msgpack file
		/// </summary>
		public static List<OpenModelResult> ReadResultsFile(string path)
		{
			byte[] file = File.ReadAllBytes(path);
			ReadOnlyMemory<byte> buffer = new ReadOnlyMemory<byte>(file);
			MessagePackReader reader = new MessagePackReader(buffer);

			List<OpenModelResult> results = new List<OpenModelResult>();
			// A file may hold several payloads written back to back. Each ReadRaw slices off one
			// complete value, and the results are joined in file order. An empty file yields an
			// empty list.
			while (!reader.End)
			{
				ReadOnlySequence<byte> value = reader.ReadRaw();
				results.AddRange(MessagePackSerializer.Deserialize<Transfer.ResultsPayload>(in value, Options.Value).Results);
			}

			return results;
		}
		/// <summary>
		/// Opens the models file twice: once to check its root element and once to deserialize it.
		/// </summary>
		public static string ModelsXmlFileWithResults(string modelsXmlPath)
		{
			string resultsPath = ResultsFilePath(modelsXmlPath);

			return ModelsXmlWithResults(
				openModels: () => XmlReader.Create(modelsXmlPath, RootReaderSettings),
				readModels: (isList) =>
				{
					return isList ?
						SyneLin.OpenModel.Tools.DeserializeModelFromFile<List<ModelBIM>>(modelsXmlPath) :
						new List<ModelBIM> { SyneLin.OpenModel.Tools.DeserializeModelFromFile<ModelBIM>(modelsXmlPath) };
				},
				readResults: () =>
				{
					// A missing results file is not an error: null makes the core return the
					// models without any results attached.
					return File.Exists(resultsPath) ? ReadResultsFile(resultsPath) : null;
				});
		}

		/// <summary>
		/// Rebuilt a single XML document from <see cref="ModelBIM"/> XML stored apart from its results
		/// (serialized by <see cref="ResultsTransfer.Serialize"/>)
		/// </summary>
		public static string ModelsXmlWithResults(string modelsXml, byte[] results)
		{
			return ModelsXmlWithResults(
				openModels: () => XmlReader.Create(new StringReader(modelsXml), RootReaderSettings),
				readModels: (isList) =>
				{
					return isList ?
						Tools.ModelsFromXml(modelsXml) :
						new List<ModelBIM> { Tools.ModelFromXml(modelsXml) };
				},
				readResults: () =>
				{
					return Deserialize(results);
				});
		}

		/// <summary>
		/// Core method. Attach results to the loaded models. The method checks whether it is a single
		/// model in the catalog or a list of models and then serialize back to XML
		/// </summary>
		private static string ModelsXmlWithResults(
			Func<XmlReader> openModels,
			Func<bool, List<ModelBIM>> readModels, 
			Func<List<OpenModelResult>> readResults)
		{
			bool isList;
			using (XmlReader reader = openModels())
			{
				reader.MoveToContent(); // get the root element
				// Any root element other than ModelBIM is treated as a list of models. This reader
				// is disposed before the full read.
				isList = reader.LocalName != "ModelBIM"; // return whether catalog or a single model
			}

			List<ModelBIM> models = readModels(isList);
			List<OpenModelResult> results = readResults();

			if (results != null)
			{
				AttachResults(models, results);
			}

			if (!isList)
			{
				// A single model is written back as a single element, so the output keeps the same
				// root shape as the input.
				return Tools.ModelToXml(models[0]);
			}

			return Tools.ModelToXml(models);
		}

		/// <summary>
		/// Serialize the input models to xml without their results + results to a separate binary payload
		/// </summary>
		internal static string ModelsXmlApartFromResults(IReadOnlyList<ModelBIM> models, Func<string> modelsXml, out byte[] results)
		{
			// Captured by index before anything is cleared, with null models giving null entries,
			// so the finally block can give each model back its own results.
			OpenModelResult[] apart = models
				.Select(model => model?.Results) 
				.ToArray();

			results = Serialize(apart);

			// Because of the finally block, results are restored even if the callback throws.
			try
			{
				// set all ModelBIM.Results = null 
				foreach (ModelBIM model in models.Where(model => model != null))
				{
					model.Results = null;
				}

				// The callback runs while every Results is null, so the XML it produces carries no
				// results.
				return modelsXml(); // serialize input models to xml
			}
			finally
			{
				// attach results back 
				for (int i = 0; i < models.Count; i++)
				{
					if (models[i] != null)
					{
						models[i].Results = apart[i];
					}
				}
			}
		}
	}
}
