namespace PrideZa.Diagnostics.UserEvents
{
    /// <summary>
    /// Event to track when user updates design solution in connection database catalog
    /// </summary>
    public class DesignSolutionUpdatedEvent : IdeaUserEventImplementation
    {
        /// <summary>
        /// Default constructor for DesignSolutionUpdatedEvent event.
        /// Use this constructor to track when user updates design solution in connection database catalog
        /// </summary>
        public DesignSolutionUpdatedEvent(string designSetID, string connectionDesignSet)
           : base(EventCategories.ConLibrary, "cb_con_design_updated", "Update", $"DesignSetID: {designSetID}, Connection Design Set {connectionDesignSet}", 1)
        { }
    }
}
