namespace PrideZa.Diagnostics.UserEvents
{
    /// <summary>
    /// Event to track opening help of the application.
    /// </summary>
    public class NavigationHelpWebPageOpenedEvent : IdeaUserEventImplementation
    {
        /// <summary>
        /// The help address is quoted inside the action text.
        /// </summary>
        public NavigationHelpWebPageOpenedEvent(string helpUri)
            : base(EventCategories.Navigation, "help_opened", $@"user opened a help URI ""{helpUri}"".", null, 0)
        { }
    }
}
