// Stand-in for the vendor's Open Model versioning service: takes a model down to an older version, in place.
using System;
using PrideZa.IntermediateModel;
using PrideZa.IOM.VersioningService.Configuration;

namespace PrideZa.IOM.VersioningService.Downgrade
{
	public interface IDowngradeService
	{
		void LoadModel(SModel model);

		void Downgrade(Version version);
	}

	/// <summary>There is one version only, so there is nothing older to convert to and a model passes through unchanged.</summary>
	public class DowngradeService : IDowngradeService
	{
		public DowngradeService(NullLogger logger, ConfigurationStepService steps)
		{
		}

		public void LoadModel(SModel model)
		{
		}

		public void Downgrade(Version version)
		{
		}
	}
}
