namespace PrideZa.Diagnostics.Internal
{
	/// <summary>
	/// Who runs the application, and where.
	/// </summary>
	public interface IIdeaCurrentUserInformationGetter
	{
		string GetUserName();
		string GetMachineName();

		/// <summary>
		/// The language the device is set to.
		/// </summary>
		string GetLocale();

		/// <summary>
		/// An id of this user on this device that stays the same from run to run.
		/// </summary>
		string GetClientId();

		string GetEnvironmentVariable(string name);
	}
}
