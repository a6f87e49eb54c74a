namespace PrideZa.Diagnostics.Core
{
	/// <summary>
	/// A user event for analytics: what happened (category, name, action), with an optional label and value.
	/// </summary>
	public interface IIdeaUserEvent
	{
		string EventCategory { get; }

		string EventName { get; }

		string EventAction { get; }

		string EventLabel { get; }

		int EventValue { get; }
	}
}
