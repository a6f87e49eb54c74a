namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>
	/// Event to track IOM upgrade event.
	/// </summary>
	public class IomUpgradeEvent : IdeaUserEventImplementation
	{
		/// <summary>
		/// The source version is embedded in the label text with a trailing space.
		/// </summary>
		public IomUpgradeEvent(string fromVersion)
			: base(EventCategories.Bim, "iom_upgrade", "upgrade iom", $@"IOM upgraded from version='{fromVersion}' ", 0)
		{ }
	}
}
