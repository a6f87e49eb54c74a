namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>
	/// Event to notify about event with specified event category, name, action, label and a value.
	/// </summary>
	public class PrideZaPublicEvent : IdeaUserEventImplementation
	{
		/// <summary>
		/// Category and name are free strings, not restricted to EventCategories.
		/// </summary>
		public PrideZaPublicEvent(string eventCategory, string eventName, string eventAction, string eventLabel = null, int eventValue = 0)
			: base(eventCategory, eventName, eventAction, eventLabel, eventValue)
		{ }
	}
}
