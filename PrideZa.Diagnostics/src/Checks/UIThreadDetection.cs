using System;
using System.Threading;

namespace PrideZa.Diagnostics.Checks
{
	/// <summary>
	/// Runs blocking calls, and warns when one runs on the UI thread, where it freezes the user
	/// interface.
	/// </summary>
	public static class UIThreadDetection
	{
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("diagnostics.uithread");

		/// <summary>
		/// Set while the warning is written, as reporting it may block on this thread again.
		/// </summary>
		[ThreadStatic]
		private static bool warning;

		public static void AssertNotRunningOnTheUIThread(string blockedCallLabel, Action action, bool suppressWarning)
		{
			if (!suppressWarning && !warning && IsRunningOnTheUIThread())
			{
				warning = true;
				try
				{
					ideaLogger.LogWarning("Blocking call {BlockedCall} runs on the UI thread", blockedCallLabel);
				}
				finally
				{
					warning = false;
				}
			}

			action();
		}

		/// <summary>
		/// The UI thread is a single-threaded apartment that runs a message loop, which installs its
		/// synchronization context.
		/// </summary>
		private static bool IsRunningOnTheUIThread()
		{
			return Thread.CurrentThread.GetApartmentState() == ApartmentState.STA && SynchronizationContext.Current != null;
		}
	}
}
