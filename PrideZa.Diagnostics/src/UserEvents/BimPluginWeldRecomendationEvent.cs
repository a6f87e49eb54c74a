namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>
	/// Event to track whether all steel shapes should be utilized in weldins or not
	/// </summary>
	public class BimPluginWeldRecomendationEvent : IdeaUserEventImplementation
	{
		/// <summary>
		/// The boolean is formatted into the action text, giving "user select True." or "user
		/// select False.".
		/// </summary>
		public BimPluginWeldRecomendationEvent(bool choise)
			: base(EventCategories.Bim, "bim_plugin_weld_recomendation", $"user select {choise}.", null, 0)
		{ }
	}
}
