/*
 * Gives one named logger that forwards every call to the shared implementation, together with its
 * name and creation options. Each overload only picks a level and which of exception, property
 * values or attachment callback to pass, then goes through the private Write. Warning and above
 * return the SentryId from the implementation, while lower levels discard it. The user-event and
 * screen-view methods first write an Information line and then report to the implementation's own
 * reporting methods.
 */
using PrideZa.Diagnostics.Core;
using Sentry;
using System;
using System.Collections.Generic;

namespace PrideZa.Diagnostics.Internal
{
	/// <summary>
	/// A named logger: each call goes to the diagnostics as they stand at that moment, so a logger
	/// fetched before Init starts writing once Init has run.
	/// </summary>
	internal class IdeaLogger : IIdeaLogger
	{
		/// <summary>
		/// Shared with the other loggers it hands out; all level checks and writes are delegated to
		/// it.
		/// </summary>
		private readonly IdeaDiagnosticsImplementation implementation;
		/// <summary>
		/// Passed unchanged to every IsEnabled and Write call, so these per-logger options take
		/// part in each decision.
		/// </summary>
		private readonly LoggerCreationOptions options;

		public IdeaLogger(IdeaDiagnosticsImplementation implementation, string loggerName, LoggerCreationOptions options)
		{
			this.implementation = implementation;
			this.options = options;
			LoggerName = loggerName;
		}

		public string LoggerName { get; }

		public string ApplicationName => implementation.ApplicationName;

		/// <summary>
		/// Not cached: each read asks the implementation again with this logger's name and options,
		/// so the answer follows whatever state the implementation holds at that moment.
		/// </summary>
		public bool IsTraceEnabled => implementation.IsEnabled(LoggerName, options, LogLevel.Trace);
		public bool IsDebugEnabled => implementation.IsEnabled(LoggerName, options, LogLevel.Debug);
		public bool IsInformationEnabled => implementation.IsEnabled(LoggerName, options, LogLevel.Information);
		public bool IsWarningEnabled => implementation.IsEnabled(LoggerName, options, LogLevel.Warning);
		public bool IsErrorEnabled => implementation.IsEnabled(LoggerName, options, LogLevel.Error);
		public bool IsCriticalEnabled => implementation.IsEnabled(LoggerName, options, LogLevel.Critical);

		/// <summary>
		/// The single funnel for every overload. Each caller passes null for either the property
		/// values or the attachment callback, so the two never arrive together.
		/// </summary>
		private SentryId Write(LogLevel level, string message, Exception exception, object[] propertyValues, Action<IIdeaAttachmentAppender> appendAttachments)
		{
			return implementation.Write(LoggerName, options, level, message, exception, propertyValues, appendAttachments);
		}

		/// <summary>
		/// A lambda as the second argument binds to the attachment overload; other trailing values
		/// bind to the params overload as template property values.
		/// </summary>
		public void LogTrace(string message, Action<IIdeaAttachmentAppender> appendAttachments = null) => Write(LogLevel.Trace, message, null, null, appendAttachments);
		public void LogTrace(string message, params object[] propertyValues) => Write(LogLevel.Trace, message, null, propertyValues, null);
		/// <summary>
		/// An Exception as the second argument selects these forms, so any later arguments become
		/// properties of the same message.
		/// </summary>
		public void LogTrace(string message, Exception exception, Action<IIdeaAttachmentAppender> appendAttachments = null) => Write(LogLevel.Trace, message, exception, null, appendAttachments);
		public void LogTrace(string message, Exception exception, params object[] propertyValues) => Write(LogLevel.Trace, message, exception, propertyValues, null);

		public void LogDebug(string message, Action<IIdeaAttachmentAppender> appendAttachments = null) => Write(LogLevel.Debug, message, null, null, appendAttachments);
		public void LogDebug(string message, params object[] propertyValues) => Write(LogLevel.Debug, message, null, propertyValues, null);
		public void LogDebug(string message, Exception exception, Action<IIdeaAttachmentAppender> appendAttachments = null) => Write(LogLevel.Debug, message, exception, null, appendAttachments);
		public void LogDebug(string message, Exception exception, params object[] propertyValues) => Write(LogLevel.Debug, message, exception, propertyValues, null);

		public void LogInformation(string message, Action<IIdeaAttachmentAppender> appendAttachments = null) => Write(LogLevel.Information, message, null, null, appendAttachments);
		public void LogInformation(string message, params object[] propertyValues) => Write(LogLevel.Information, message, null, propertyValues, null);
		public void LogInformation(string message, Exception exception, Action<IIdeaAttachmentAppender> appendAttachments = null) => Write(LogLevel.Information, message, exception, null, appendAttachments);
		public void LogInformation(string message, Exception exception, params object[] propertyValues) => Write(LogLevel.Information, message, exception, propertyValues, null);

		public SentryId LogWarning(string message, Action<IIdeaAttachmentAppender> appendAttachments = null) => Write(LogLevel.Warning, message, null, null, appendAttachments);
		public SentryId LogWarning(string message, params object[] propertyValues) => Write(LogLevel.Warning, message, null, propertyValues, null);
		public SentryId LogWarning(string message, Exception exception, Action<IIdeaAttachmentAppender> appendAttachments = null) => Write(LogLevel.Warning, message, exception, null, appendAttachments);
		public SentryId LogWarning(string message, Exception exception, params object[] propertyValues) => Write(LogLevel.Warning, message, exception, propertyValues, null);

		public SentryId LogError(string message, Action<IIdeaAttachmentAppender> appendAttachments = null) => Write(LogLevel.Error, message, null, null, appendAttachments);
		public SentryId LogError(string message, params object[] propertyValues) => Write(LogLevel.Error, message, null, propertyValues, null);
		public SentryId LogError(string message, Exception exception, Action<IIdeaAttachmentAppender> appendAttachments = null) => Write(LogLevel.Error, message, exception, null, appendAttachments);
		public SentryId LogError(string message, Exception exception, params object[] propertyValues) => Write(LogLevel.Error, message, exception, propertyValues, null);

		public SentryId LogCritical(string message, Action<IIdeaAttachmentAppender> appendAttachments = null) => Write(LogLevel.Critical, message, null, null, appendAttachments);
		public SentryId LogCritical(string message, params object[] propertyValues) => Write(LogLevel.Critical, message, null, propertyValues, null);
		public SentryId LogCritical(string message, Exception exception, Action<IIdeaAttachmentAppender> appendAttachments = null) => Write(LogLevel.Critical, message, exception, null, appendAttachments);
		public SentryId LogCritical(string messageTemplate, Exception exception, params object[] propertyValues) => Write(LogLevel.Critical, messageTemplate, exception, propertyValues, null);

		/// <summary>
		/// The property array follows the placeholder order: category, name, then action.
		/// ReportEvent is called after Write no matter what Write did. A null userEvent throws
		/// NullReferenceException before either step.
		/// </summary>
		public void LogEventInformation(IIdeaUserEvent userEvent, string screenName = null, Dictionary<int, string> eventCustomDimensions = null)
		{
			Write(LogLevel.Information, "User event {EventCategory} {EventName}: {EventAction}", null, new object[] { userEvent.EventCategory, userEvent.EventName, userEvent.EventAction }, null);
			implementation.ReportEvent(userEvent, screenName, eventCustomDimensions);
		}

		/// <summary>
		/// The same two steps for a screen view: the log line first, then ReportScreenView.
		/// </summary>
		public void LogScreenViewInformation(string screenName)
		{
			Write(LogLevel.Information, "Screen view {ScreenName}", null, new object[] { screenName }, null);
			implementation.ReportScreenView(screenName);
		}

		/// <summary>
		/// The IDisposable comes straight from the implementation; this logger keeps no reference
		/// to it.
		/// </summary>
		public IDisposable LogModalDialogScreenViewInformation(string screenName)
		{
			Write(LogLevel.Information, "Modal dialog screen view {ScreenName}", null, new object[] { screenName }, null);
			return implementation.ReportModalDialogScreenView(screenName);
		}
	}
}
