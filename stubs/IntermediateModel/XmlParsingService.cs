// Stand-in for the vendor's intermediate model library: parsing of model XML.
using System.IO;
using System.Xml.Linq;

namespace PrideZa.IntermediateModel
{
	public interface IXmlParsingIRService
	{
		SModel ParseXml(Stream xml);

		SModel ParseXml(string xml);
	}

	public class XmlParsingService : IXmlParsingIRService
	{
		public XmlParsingService(NullLogger logger)
		{
		}

		/// <summary>Whether the text still starts with the byte order mark U+FEFF.</summary>
		public static bool StartsWithByteOrderMark(string xml) => xml.Length > 0 && xml[0] == '\uFEFF';

		public SModel ParseXml(Stream xml) => new SModel(XDocument.Load(xml));

		public SModel ParseXml(string xml) => new SModel(XDocument.Parse(StartsWithByteOrderMark(xml) ? xml.Substring(1) : xml));
	}
}
