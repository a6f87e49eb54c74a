/*
 * Built like ProjectOpenedEvent but with its own fixed id and label. It has no detail text and a
 * value of 0.
 */
namespace PrideZa.Diagnostics.UserEvents
{
	public class RecentProjectOpenedEvent : IdeaUserEventImplementation
	{
		public RecentProjectOpenedEvent()
			: base(EventCategories.Project, "recent_project_opened_from_launcher", "recent project opened from lancher", null, 0)
		{ }
	}
}
