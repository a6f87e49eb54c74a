/*
 * XML of model bundles: one ModelBIM as the root ModelBIM, a list of them as ArrayOfModelBIM,
 * both through XmlSerializer.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace PrideZa.Plugin.Xml
{
	public static class Tools
	{
		public static List<ModelBIM> ModelsFromXml(string xml) => SyneLin.OpenModel.Tools.DeserializeModel<List<ModelBIM>>(xml);

		public static ModelBIM ModelFromXml(string xml) => SyneLin.OpenModel.Tools.DeserializeModel<ModelBIM>(xml);

		public static string ModelToXml(ModelBIM model) => ToXml(model);

		public static string ModelToXml(List<ModelBIM> models) => ToXml(models);

		private static string ToXml<T>(T value)
		{
			using (StringWriter writer = new StringWriter())
			{
				new XmlSerializer(typeof(T)).Serialize(writer, value);
				return writer.ToString();
			}
		}
	}
}
