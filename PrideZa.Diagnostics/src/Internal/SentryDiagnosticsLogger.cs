using Sentry.Extensibility;
using System;
using System.Collections.Generic;

namespace PrideZa.Diagnostics.Internal
{
	/// <summary>
	/// Routes Sentry's own diagnostic messages into the product logger, shifted one level down:
	/// Debug becomes Trace, Info becomes Debug, everything else becomes Information.
	/// </summary>
	internal class SentryDiagnosticsLogger : IDiagnosticLogger
	{
		private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("diagnostics.sentry.debug", LoggerCreationOptions.Standard_Logger);

		/// <summary>
		/// Per-thread stack of levels currently being logged, used to stop recursion when logging
		/// re-enters Sentry.
		/// </summary>
		[ThreadStatic]
		private static Stack<Sentry.SentryLevel> threadLogLevelsStack;

		public bool IsEnabled(Sentry.SentryLevel level)
		{
			return true;
		}

		public void Log(Sentry.SentryLevel logLevel, string message, Exception exception = null, params object[] args)
		{
			if (threadLogLevelsStack == null)
			{
				threadLogLevelsStack = new Stack<Sentry.SentryLevel>();
			}

			if (threadLogLevelsStack.Count > 0)
			{
				Sentry.SentryLevel topLevel = threadLogLevelsStack.Peek();
				// A nested message at the same or a lower level than the one in progress is
				// dropped, so only more severe messages get through on re-entry.
				if (logLevel <= topLevel)
				{
					// We log from Sentry, but logging may trigger Sentry again, so the
					// recursive call would happen - for example due to exception in logging ...
					return;
				}
			}

			threadLogLevelsStack.Push(logLevel);
			try
			{
				// The message is a composite format string; braces in it without matching args make
				// string.Format throw.
				string buffer = string.Format(message, args);
				switch (logLevel)
				{
					case Sentry.SentryLevel.Debug:
						if (exception != null)
							ideaLogger.LogTrace(buffer, exception);
						else
							ideaLogger.LogTrace(buffer);
						break;
					case Sentry.SentryLevel.Info:
						if (exception != null)
							ideaLogger.LogDebug(buffer, exception);
						else
							ideaLogger.LogDebug(buffer);
						break;
					case Sentry.SentryLevel.Fatal:
					default:
						if (exception != null)
							ideaLogger.LogInformation(buffer, exception);
						else
							ideaLogger.LogInformation(buffer);
						break;
				}
			}
			finally
			{
				// The pop is in a finally block, so an exception while logging does not leave the
				// level on the stack to suppress later messages at or below it on this thread.
				threadLogLevelsStack.Pop();
			}
		}
	}
}
