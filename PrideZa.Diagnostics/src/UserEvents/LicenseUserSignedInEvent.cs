namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>
	/// Event to track user sign in to important service.
	/// </summary>
	public class LicenseUserSignedInEvent : IdeaUserEventImplementation
	{
		/// <summary>
		/// The label carries the user name and the remember-me flag as text.
		/// </summary>
		public LicenseUserSignedInEvent(string userName, bool rememberMe)
			: base(EventCategories.License, "auth_user_signed_in", "user signed in", $"User name = '{userName}', remember me = {rememberMe}", 0)
		{ }
	}
}
