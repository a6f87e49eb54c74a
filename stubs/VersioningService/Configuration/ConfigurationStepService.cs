// Stand-in for the vendor's Open Model versioning service: the steps between the versions of the Open Model.
using PrideZa.IntermediateModel;

namespace PrideZa.IOM.VersioningService.Configuration
{
	/// <summary>The Open Model stand-in writes one version only, so there are no steps between versions.</summary>
	public class ConfigurationStepService
	{
		public ConfigurationStepService(NullLogger logger)
		{
		}
	}
}
