/*
 * Serializes an object to an XML string through XmlSerializer and a StringWriter.
 */
using System.IO;
using System.Xml.Serialization;

namespace PrideZa.IOM2Rhino
{
	public static class XmlTools
	{
		public static string ToXmlString<T>(this T input)
		{
			using (var writer = new StringWriter())
			{
				input.ToXml(writer);
				return writer.ToString();
			}
		}

		private static void ToXml<T>(this T objectToSerialize, StringWriter writer)
		{
			// The serializer is built for the compile-time type T, not the runtime type.
			new XmlSerializer(typeof(T)).Serialize(writer, objectToSerialize);
		}
	}
}
