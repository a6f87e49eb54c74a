/*
 * Forwards Serilog's own failure messages to an information logger. A per-thread flag drops any
 * message raised while one is already being logged on that thread, so logging cannot recurse.
 */
using System;

namespace PrideZa.Diagnostics.Internal
{
	internal class SerilogDiagnosticsLogger
	{
		private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("diagnostics.serilog.debug", LoggerCreationOptions.Standard_Logger);

		[ThreadStatic]
		private static bool threadLoggingActive;

		public void LogSerilogDiagnosticsMessage(string message)
		{
			if (!threadLoggingActive)
			{
				threadLoggingActive = true;
				try
				{
					ideaLogger.LogInformation("Serilog failure: " + message);
				}
				finally
				{
					threadLoggingActive = false;
				}
			}
		}


	}
}
