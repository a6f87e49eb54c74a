namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>
	/// Event to track the unload of the BIM plugin.
	/// </summary>
	public class BimPluginUnloadedEvent : IdeaUserEventImplementation
	{
		/// <summary>
		/// A fixed event with no label and a zero value.
		/// </summary>
		public BimPluginUnloadedEvent()
			: base(EventCategories.Bim, "bim_plugin_unloaded", "plugin unloaded.", null, 0)
		{ }
	}
}
