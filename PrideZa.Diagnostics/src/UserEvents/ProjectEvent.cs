namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>
	/// Event to track project editing.
	/// </summary>
	public class ProjectEvent : IdeaUserEventImplementation
	{
		/// <summary>
		/// Base for project events; it fixes the Project category for all subclasses.
		/// </summary>
		public ProjectEvent(string eventName, string eventAction, string eventLabel = null, int eventValue = 0)
			: base(EventCategories.Project, eventName, eventAction, eventLabel, eventValue)
		{ }
	}
}
