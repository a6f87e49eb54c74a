namespace PrideZa.Diagnostics.Internal
{
	/// <summary>
	/// Gives the licence id that crash events are tagged with; empty when none is known.
	/// </summary>
	public interface ILicenseIdGetter
	{
		string GetLicenseId();
	}
}
