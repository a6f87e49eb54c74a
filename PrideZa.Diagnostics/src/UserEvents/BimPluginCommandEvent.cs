namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>
	/// Event to track BIM plugin commands.
	/// </summary>
	public class BimPluginCommandEvent : IdeaUserEventImplementation
	{
		/// <summary>
		/// The command name is embedded in the action text; label and value pass through unchanged.
		/// </summary>
		public BimPluginCommandEvent(string commandName, string eventLabel = null, int eventValue = 0)
			: base(EventCategories.Bim, "bim_plugin_command", $"command {commandName} excecuted.", eventLabel ?? null, eventValue)
		{ }
	}
}
