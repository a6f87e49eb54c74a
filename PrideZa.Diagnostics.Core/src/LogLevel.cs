namespace PrideZa.Diagnostics.Core
{
	/// <summary>
	/// Log level
	/// </summary>
	public enum LogLevel
	{
		Trace,
		Debug,
		Information,
		Warning,
		Error,
		Critical
	}
}
