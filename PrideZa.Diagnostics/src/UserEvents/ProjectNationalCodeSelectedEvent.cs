namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>
	/// Event to track selecting a national code for the applicable project.
	/// </summary>
	public class ProjectNationalCodeSelectedEvent : ProjectEvent
	{
		/// <summary>
		/// The selected code is placed in the label; action text is fixed.
		/// </summary>
		public ProjectNationalCodeSelectedEvent(string code)
			: base("project_code_selected", "code selected", $"Code {code}.", 0)
		{ }
	}
}
