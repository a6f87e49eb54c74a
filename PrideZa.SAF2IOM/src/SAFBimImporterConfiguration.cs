using PrideZa.BimImporter;

namespace PrideZa.SAF2IOM
{
	/// <summary>
	/// The BIM importer's settings for a SAF model: its defaults.
	/// </summary>
	public class SAFBimImporterConfiguration : BimImporterConfiguration
	{
	}
}
