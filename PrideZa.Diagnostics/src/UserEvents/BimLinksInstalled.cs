namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>
	/// Event to track the number of installations done through BLL (BimLinksLauncher)
	/// </summary>
	public class BimLinksInstalled : IdeaUserEventImplementation
	{
		/// <summary>
		/// The installed application name alone is the action text, with no label.
		/// </summary>
		public BimLinksInstalled(string installedBimLinkApp)
			: base(EventCategories.Navigation, "installed_from_bim_links", $@"{installedBimLinkApp}", null, 0)
		{ }
	}
}
