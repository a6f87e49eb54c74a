// Stand-in for the vendor's Open Model versioning service: brings a model up to the newest version, in place.
using PrideZa.IntermediateModel;
using PrideZa.IOM.VersioningService.Configuration;

namespace PrideZa.IOM.VersioningService.Upgrade
{
	public interface IUpgradeService
	{
		void LoadModel(SModel model);

		void Upgrade();
	}

	/// <summary>There is one version only, so a model is already the newest and passes through unchanged.</summary>
	public class UpgradeService : IUpgradeService
	{
		public UpgradeService(NullLogger logger, ConfigurationStepService steps)
		{
		}

		public void LoadModel(SModel model)
		{
		}

		public void Upgrade()
		{
		}
	}
}
