namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>
	/// Event to track application start even.
	/// </summary>
	public class ApplicationStartedEvent : IdeaUserEventImplementation
	{
		/// <summary>
		/// Carries no label and a zero value; only the category and name identify it.
		/// </summary>
		public ApplicationStartedEvent()
			: base(EventCategories.Application, "app_started", $@"application started", null, 0)
		{ }
	}
}
