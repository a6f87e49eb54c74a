namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>
	/// Event to saving about events related to Checkbot.
	/// </summary>
	public class CheckbotEvent : IdeaUserEventImplementation
	{
		/// <summary>
		/// Default constructor for CheckbotEvent
		/// </summary>
		/// <param name="eventName">Name of the command event according to GA spec.</param>
		/// <param name="eventAction">Action that user presomed to follow the event.</param>
		/// <param name="eventLabel">Label of the event.</param>
		/// <param name="eventValue">Value assigned to the event.</param>
		public CheckbotEvent(string eventName, string eventAction, string eventLabel = null, int eventValue = 0)
			: base(EventCategories.Checkbot, eventName, eventAction, eventLabel, eventValue)
		{ }
	}
}
