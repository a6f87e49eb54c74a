// Stand-in for the vendor's intermediate model library: parsing of model XML.
namespace PrideZa.IntermediateModel
{
	public class XmlParsingService
	{
		/// <summary>Whether the text still starts with the byte order mark U+FEFF.</summary>
		public static bool StartsWithByteOrderMark(string xml) => xml.Length > 0 && xml[0] == '\uFEFF';
	}
}
