/*
 * A ConLibrary-category event whose detail text embeds both arguments and whose value is always 1.
 * A null argument appears as empty text.
 */
namespace PrideZa.Diagnostics.UserEvents
{
	public class PublishEvent : IdeaUserEventImplementation
	{
		public PublishEvent(string designSetID, string connectionDesignSet)
			: base(EventCategories.ConLibrary, "cb_con_design_published", "Publish", $"DesignSetID: {designSetID}, Connection Design Set {connectionDesignSet}", 1)
		{ }
	}
}
