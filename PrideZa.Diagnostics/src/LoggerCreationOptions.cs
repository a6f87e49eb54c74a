namespace PrideZa.Diagnostics
{
	/// <summary>
	/// How a logger from <see cref="IdeaDiagnostics.GetLogger"/> decides which records it writes.
	/// </summary>
	public enum LoggerCreationOptions
	{
		/// <summary>
		/// Writes records at or above the level the settings require for the logger's name.
		/// </summary>
		Standard_Logger,
		/// <summary>
		/// Always active: writes records of every level, whatever the settings require.
		/// </summary>
		CrossPlatform_Active_Logger,
		/// <summary>
		/// The logger behind the plug-in adapter; levels as for a standard logger.
		/// </summary>
		IdeaConnection,
	}
}
