namespace PrideZa.Diagnostics.UserEvents
{
    /// <summary>
    /// Event to track when user publishes parametric template
    /// </summary>
    public class ParametricTemplatePublishedEvent : IdeaUserEventImplementation
    {
        /// <summary>
        /// Default constructor for ParametricTemplatePublished event.
        /// Use this constructor to track when user publishes parametric template
        /// </summary>
        public ParametricTemplatePublishedEvent(string connectionDesignSetName)
           : base(EventCategories.ConLibrary, "cb_parametric_template_published", "Publish", connectionDesignSetName, 1)
        { }
    }
}
