/*
 * The logger the application hands to a plug-in: messages at five levels, with an optional
 * exception, and user events for analytics.
 */
using System;
using System.Collections.Generic;

namespace PrideZa.Plugin
{
	public interface IPluginLogger
	{
		void LogTrace(string message, Exception ex = null);

		void LogDebug(string message, Exception ex = null);

		void LogInformation(string message, Exception ex = null);

		void LogWarning(string message, Exception ex = null);

		void LogError(string message, Exception ex = null);

		void LogEventInformation(Public.IIdeaUserEvent userEvent, string screenName = null, Dictionary<int, string> eventCustomDimensions = null);
	}
}
