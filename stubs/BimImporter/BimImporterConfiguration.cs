// Stand-in for the vendor's BIM importer: the settings of an import; an import with the defaults needs none.
namespace PrideZa.BimImporter
{
	public class BimImporterConfiguration
	{
	}
}
