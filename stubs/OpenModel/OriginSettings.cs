// Stand-in for the Open Model library: where a model comes from and the design code it is for.
namespace SyneLin.OpenModel
{
	public class OriginSettings
	{
		public CountryCode CountryCode { get; set; }

		public string ProjectName { get; set; }

		public bool CheckEquilibrium { get; set; }

		public bool ImportRecommendedWelds { get; set; }
	}
}
