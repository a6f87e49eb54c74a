// Stand-in for the Open Model library: the country whose design code a model follows (None: no code chosen).
namespace SyneLin.OpenModel
{
	public enum CountryCode
	{
		None,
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
