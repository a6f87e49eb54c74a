using System;

namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>
	/// Event to notify about event with specified event category, name, action, label and a value.
	/// </summary>
	public class IdeaGeneralUserEvent : IdeaUserEventImplementation
	{
		/// <summary>
		/// Default constructor for IdeaGeneralUserEvent
		/// </summary>
		/// <param name="eventCategory">Category for the event.</param>
		/// <param name="eventName">Name of the event.</param>
		/// <param name="eventAction">Action connected with event.</param>
		/// <param name="eventLabel">Label of the event.</param>
		/// <param name="eventValue">Value connected with the event</param>
		public IdeaGeneralUserEvent(string eventCategory, string eventName, string eventAction, string eventLabel = null, int eventValue = 0)
			: base(eventCategory, eventName, eventAction, eventLabel, eventValue)
		{ }
	}
}
