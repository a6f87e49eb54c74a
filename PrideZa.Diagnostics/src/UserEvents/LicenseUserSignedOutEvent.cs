namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>
	/// Event to track user authorization sign out.
	/// </summary>
	public class LicenseUserSignedOutEvent : IdeaUserEventImplementation
	{
		/// <summary>
		/// The label carries the user name in quotes.
		/// </summary>
		public LicenseUserSignedOutEvent(string userName)
			: base(EventCategories.License, "auth_user_signed_out", "user signed out", $"User name='{userName}'", 0)
		{ }
	}
}
