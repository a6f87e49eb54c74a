namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>
	/// Event to track connected authorized app.
	/// </summary>
	public class BimLinkConnectedEvent : IdeaUserEventImplementation
	{
        /// <summary>
        /// The action text is fixed and the application name is carried in the label.
        /// </summary>
        public BimLinkConnectedEvent(string bimAppName)
            : base(EventCategories.Bim, "bim_link_connected", $"link connected.", $"BIM app {bimAppName}.", 0)
		{ }
	}
}
