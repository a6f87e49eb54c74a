namespace PrideZa.Diagnostics
{
	/// <summary>
	/// How a project item was created, kept in the item telemetry by name.
	/// </summary>
	public enum ProjectCreationMethod
	{
		Unknown,
		New,
		Template,
		BimImport,
		Wizard,
	}
}
