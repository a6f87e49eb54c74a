namespace PrideZa.Diagnostics
{
	/// <summary>
	/// The kind of a project item, kept in the item telemetry by name.
	/// </summary>
	public enum ProjectType
	{
		Unknown,
		Connection,
		Member,
		Concrete,
	}
}
