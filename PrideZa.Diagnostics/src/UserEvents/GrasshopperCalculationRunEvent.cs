namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>
	/// Event to track calculating connections from Grasshopper
	/// </summary>
	public class GrasshopperCalculationRunEvent : IdeaUserEventImplementation
	{
		/// <summary>
		/// The number of connections is reported as the event value rather than in text.
		/// </summary>
		public GrasshopperCalculationRunEvent(int connectionCount)
			: base(EventCategories.Calculation, "gh_calculation_run", "Grasshopper calculation run.", null, connectionCount)
		{ }
	}
}
