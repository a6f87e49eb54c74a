namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>
	/// Event to track failed user sign into important service event.
	/// </summary>
	public class LicenseUserSignedInFailedEvent : IdeaUserEventImplementation
	{
		/// <summary>
		/// The error message is quoted inside the label text.
		/// </summary>
		public LicenseUserSignedInFailedEvent(string errorMessage)
			: base(EventCategories.License, "auth_user_sign_in_failed", "user sign in failed", $"Error message \"{errorMessage}\"", 0)
		{ }
	}
}
