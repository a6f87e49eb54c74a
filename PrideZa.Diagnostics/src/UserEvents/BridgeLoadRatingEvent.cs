namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>
	/// Event to track operations with Integrated Bridge from app.
	/// </summary>
	public class BridgeLoadRatingEvent : IdeaUserEventImplementation
	{
		/// <summary>
		/// The application name is embedded in the action text; label and value pass through
		/// unchanged.
		/// </summary>
		public BridgeLoadRatingEvent(string app, string eventLabel = null, int eventValue = 0)
            : base(EventCategories.Application, "blr_command", $"bridge load rating calculate in app {app} is executed.", eventLabel ?? null, eventValue)
		{ }
	}
}
