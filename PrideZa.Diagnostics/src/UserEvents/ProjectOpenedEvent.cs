/*
 * A Project-category event with a fixed id and label, no detail text and a value of 0.
 */
namespace PrideZa.Diagnostics.UserEvents
{
	public class ProjectOpenedEvent : IdeaUserEventImplementation
	{
		public ProjectOpenedEvent()
			: base(EventCategories.Project, "project_opened_from_launcher", "project opened from laucher", null, 0)
		{ }
	}
}
