namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>
	/// Event to track applications started through BLL (BimLinksLauncher)
	/// </summary>
	public class AppStartedFromLauncher : IdeaUserEventImplementation
	{
		/// <summary>
		/// The application name alone becomes the action text, with no label.
		/// </summary>
		public AppStartedFromLauncher(string appName)
			: base(EventCategories.Navigation, "app_started_from_launcher", $"{appName}", null, 0)
		{ }
	}
}
