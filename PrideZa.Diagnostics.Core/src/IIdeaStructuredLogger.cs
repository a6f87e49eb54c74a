using System;

namespace PrideZa.Diagnostics.Core
{
	public interface IIdeaStructuredLogger
	{
		/// <summary>
		/// Creates an IDisposable object that represents the latency of the provided event
		/// </summary>
		/// <param name="activityName">The event whose latency will be tracked</param>
		/// <param name="automatic">Whether this event was triggered by automatic means, rather than a user-initiated event</param>
		/// <returns>An IDisposable object that can be disposed to stop tracking this event</returns>
		IDisposable StartActivity(string activityName, bool automatic = false);
	}
}
