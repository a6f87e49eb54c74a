namespace PrideZa.Diagnostics.UserEvents
{
    /// <summary>
    /// Event to detect when data collection option is clicked.
    /// </summary>
    public class DataCollectionEvent : IdeaUserEventImplementation
	{
		/// <summary>
		/// Default constructor for DataCollectionEvent
		/// </summary>
		/// <param name="eventName">Name of the command event according to GA spec.</param>
		/// <param name="eventAction">Action that user presomed to follow the event.</param>
		/// <param name="eventLabel">Label of the event.</param>
		/// <param name="eventValue">Value assigned to the event.</param>
		public DataCollectionEvent(string eventName, string eventAction, string eventLabel = null, int eventValue = 0)
			: base(EventCategories.DataCollection, eventName, eventAction, eventLabel, eventValue)
		{ }
	}
}
