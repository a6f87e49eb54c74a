/*
 * Sends messages to System.Diagnostics.Trace, and defining TRACE keeps that call compiled in. Any
 * exception while writing is swallowed, so logging never breaks the caller.
 */
#define TRACE

using System.Diagnostics;
using System.Linq;

namespace PrideZa.Diagnostics.Internal
{
	internal static class DebugOutputLogger
	{
		static DebugOutputLogger()
		{
			// The check stops a second default listener being added, which would write each
			// message twice.
			if (!Trace.Listeners.OfType<DefaultTraceListener>().Any())
			{
				Trace.Listeners.Add(new DefaultTraceListener());
			}
		}

		public static void WriteLine(string message)
		{
			try
			{
				System.Diagnostics.Trace.WriteLine(message);
			}
			catch { }
		}
	}
}
