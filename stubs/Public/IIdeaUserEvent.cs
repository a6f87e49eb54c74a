// Stand-in for the vendor's public interfaces: a user event for analytics, as the plug-in logger reads it.
namespace PrideZa.Public
{
	public interface IIdeaUserEvent
	{
		string EventCategory { get; }

		string EventName { get; }

		string EventAction { get; }

		string EventLabel { get; }

		int EventValue { get; }
	}
}
