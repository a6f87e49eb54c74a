namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>
	/// Event to track project exported to another app.
	/// </summary>
	public class ProjectExportedEvent : ProjectEvent
	{
		/// <summary>
		/// Source and target apps form the action text and the project name the label.
		/// </summary>
		public ProjectExportedEvent(string exportedFrom, string exportedTo, string projectName)
            : base("project_exported", $@"Project export from {exportedFrom} to {exportedTo}", $"project: {projectName}", 0)
		{ }
	}
}
