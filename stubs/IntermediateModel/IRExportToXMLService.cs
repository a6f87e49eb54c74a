// Stand-in for the vendor's intermediate model library: writing a model back to XML.
namespace PrideZa.IntermediateModel
{
	public interface IIRExportToXMLService
	{
		string ExportToXml(SModel model);
	}

	public class IRExportToXMLService : IIRExportToXMLService
	{
		public IRExportToXMLService(NullLogger logger)
		{
		}

		/// <summary>The XML text without a declaration, so that it can be saved in any encoding.</summary>
		public string ExportToXml(SModel model) => model.Document.ToString();
	}
}
