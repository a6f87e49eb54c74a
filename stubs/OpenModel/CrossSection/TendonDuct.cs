// Stand-in for the Open Model library: a duct for tendons in a reinforced cross-section.
namespace SyneLin.OpenModel.CrossSection
{
	public class TendonDuct
	{
		public int Id { get; set; }

		public MaterialDuct MaterialDuct { get; set; }

		public bool IsDebondingTube { get; set; }

		public double Diameter { get; set; }
	}

	public enum MaterialDuct
	{
		Steel,
	}
}
