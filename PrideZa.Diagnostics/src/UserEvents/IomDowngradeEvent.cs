namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>
	/// Event to track IOM downgrade event.
	/// </summary>
	public class IomDowngradeEvent : IdeaUserEventImplementation
	{
		/// <summary>
		/// The target version is embedded in the label text with a trailing space.
		/// </summary>
		public IomDowngradeEvent(string toVersion)
			: base(EventCategories.Bim, "iom_downgrade", "downgrade iom", $@"IOM downgraded to version='{toVersion}' ", 0)
		{ }
	}
}
