using PrideZa.Diagnostics.Core;

namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>
	/// Base of the user events: the values an analytics event is reported with.
	/// </summary>
	public abstract class IdeaUserEventImplementation : IIdeaUserEvent
	{
		protected IdeaUserEventImplementation(string eventCategory, string eventName, string eventAction, string eventLabel = null, int eventValue = 0)
		{
			EventCategory = eventCategory;
			EventName = eventName;
			EventAction = eventAction;
			EventLabel = eventLabel;
			EventValue = eventValue;
		}

		public string EventCategory { get; }

		public string EventName { get; }

		public string EventAction { get; }

		public string EventLabel { get; }

		public int EventValue { get; }
	}
}
