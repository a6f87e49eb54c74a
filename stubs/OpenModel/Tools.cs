// Stand-in for the Open Model library: XML reading and writing of its documents through XmlSerializer.
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace SyneLin.OpenModel
{
	public static class Tools
	{
		public static T DeserializeModel<T>(string xml)
		{
			using (XmlReader reader = XmlReader.Create(new StringReader(xml)))
			{
				return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
			}
		}

		public static T DeserializeModelFromFile<T>(string path)
		{
			using (XmlReader reader = XmlReader.Create(path))
			{
				return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
			}
		}

		/// <summary>A container read from XML, the references of its model linked (as a model loaded from XML).</summary>
		public static OpenModelContainer OpenModelContainerFromXml(string xml)
		{
			OpenModelContainer container = DeserializeModel<OpenModelContainer>(xml);
			container.OpenModel?.ReferenceElementsReconstruction();
			return container;
		}

		public static void OpenModelContainerToFile(this OpenModelContainer container, string path) => WriteFile(container, path);

		internal static bool SaveToXmlFile<T>(T document, string path)
		{
			try
			{
				WriteFile(document, path);
				return true;
			}
			catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
			{
				return false;
			}
		}

		private static void WriteFile<T>(T document, string path)
		{
			using (XmlWriter writer = XmlWriter.Create(path, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) }))
			{
				new XmlSerializer(typeof(T)).Serialize(writer, document);
			}
		}
	}
}
