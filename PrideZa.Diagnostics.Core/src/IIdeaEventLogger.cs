using System.Collections.Generic;

namespace PrideZa.Diagnostics.Core
{
	/// <summary>
	/// Logger interface for logging events 
	/// </summary>
	public interface IIdeaEventLogger
	{
		/// <summary>
		/// Logs event information
		/// </summary>
		/// <param name="userEvent">UserEvent to be logged.</param>
		/// <param name="screenName">Screen on which log will be tracked.</param>
		/// <param name="eventCustomDimensions">Custom parameters that can be logged with event.</param>
		void LogEventInformation(IIdeaUserEvent userEvent, string screenName = null, Dictionary<int, string> eventCustomDimensions = null);
	}
}
