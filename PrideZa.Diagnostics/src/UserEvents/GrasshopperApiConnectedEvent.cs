namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>
	/// Event to track connecting to the API from Grasshopper
	/// </summary>
	public class GrasshopperApiConnectedEvent : IdeaUserEventImplementation
	{
		/// <summary>
		/// The connection mode is sent as the label, with a fixed action text.
		/// </summary>
		public GrasshopperApiConnectedEvent(string connectionMode)
			: base(EventCategories.Api, "gh_api_connected", "Grasshopper connected to the Connection API.", connectionMode, 0)
		{ }
	}
}
