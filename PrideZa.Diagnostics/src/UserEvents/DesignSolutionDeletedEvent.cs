namespace PrideZa.Diagnostics.UserEvents
{
    /// <summary>
    /// Event to track when user deletes design solution in connection database catalog
    /// </summary>
    public class DesignSolutionDeletedEvent : IdeaUserEventImplementation
    {
        /// <summary>
        /// Default constructor for DesignSolutionDeleted event.
        /// Use this constructor to track when user deletes design solution in connection database catalog
        /// </summary>
        public DesignSolutionDeletedEvent(string designSetID, string connectionDesignSet)
           : base(EventCategories.ConLibrary, "cb_con_design_deleted", "Delete", $"DesignSetID: {designSetID}, Connection Design Set {connectionDesignSet}", 1)
        { }
    }
}
