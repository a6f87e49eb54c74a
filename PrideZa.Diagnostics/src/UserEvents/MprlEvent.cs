namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>
	/// Event to notify about member load effect event
	/// </summary>
	public class MprlEvent : IdeaUserEventImplementation
	{
		/// <summary>
		/// Default constructor for MprlEvent.
		/// </summary>
		/// <param name="eventName">Name of the system library event command.</param>
		/// <param name="eventAction">Action that user presomed to follow the command.</param>
		/// <param name="eventLabel">Label of the event.</param>
		/// <param name="eventValue">Value assigned to the event.</param>
		public MprlEvent(string eventName, string eventAction, string eventLabel = null, int eventValue = 0)
			: base(EventCategories.Mprl, eventName, eventAction, eventLabel, eventValue)
		{ }
	}
}
