namespace PrideZa.Diagnostics.UserEvents
{
    /// <summary>
    /// Event to track user navigation on the application.
    /// </summary>
    public class NavigationClickEvent : IdeaUserEventImplementation
    {
        /// <summary>
        /// Control type defaults to "button" and is placed before the quoted name in the action.
        /// </summary>
        public NavigationClickEvent(string name, string controlType = "button", string eventLabel = null)
            : base(EventCategories.Navigation, "navigation_click", $@"user clicked on {controlType} ""{name}"".", eventLabel, 0)
        { }
    }
}
