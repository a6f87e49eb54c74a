namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>
	/// Event to track user canceling of signing into important service.
	/// </summary>
	public class LicenseUserCanceledSignedInEvent : IdeaUserEventImplementation
	{
		/// <summary>
		/// A fixed event in the License category with no label.
		/// </summary>
		public LicenseUserCanceledSignedInEvent()
			: base(EventCategories.License, "auth_user_canceled_sign_in", "user canceled sign in", null, 0)
		{ }
	}
}
