namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>
	/// Event to track click on an hyperlink.
	/// </summary>
	public class NavigationLinkClickEvent : IdeaUserEventImplementation
	{
		/// <summary>
		/// The action text is fixed; the address is carried in the label.
		/// </summary>
		public NavigationLinkClickEvent(string url)
			: base(EventCategories.Navigation, "navigation_hyperlink_click", $@"user clicked on an hyperlink.", $@"URL = ""{url}"".", 0)
		{ }
	}
}
