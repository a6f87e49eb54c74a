// Stand-in for the Open Model library: the country whose design code a model follows.
namespace SyneLin.OpenModel
{
	public enum CountryCode
	{
		ECEN,
		American,
		Canada,
		Australia,
		CHN,
		HKG,
		India,
		RUS,
		CountryCode_CZ,
	}
}
