namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>
	/// Event to track Connection project funnel.
	/// For example in GA analytics it can be shown project creation funnel and portion of funnel that is reached on each project.
	/// </summary>
	public class ProjectFunnelEvent : IdeaUserEventImplementation
	{
		/// <summary>
		/// The value is always 1, so each event counts one step reached.
		/// </summary>
		public ProjectFunnelEvent(string eventName, string conversionAction)
			: base(EventCategories.ProjectFunnel, eventName, conversionAction, null, 1)
		{ }
	}
}
