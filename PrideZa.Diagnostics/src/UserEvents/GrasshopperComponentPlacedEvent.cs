namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>
	/// Event to track using Grasshopper components
	/// </summary>
	public class GrasshopperComponentPlacedEvent : IdeaUserEventImplementation
	{
		/// <summary>
		/// The component name goes into the label, with a fixed action text.
		/// </summary>
		public GrasshopperComponentPlacedEvent(string componentName)
			: base(EventCategories.Bim, "gh_component_placed", "Grasshopper component placed.", componentName, 0)
		{ }
	}
}
