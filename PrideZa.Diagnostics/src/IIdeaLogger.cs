/*
 * Declares the logging surface on top of IIdeaEventLogger. It has six levels from trace to
 * critical, and each level has overloads that take an optional exception and either an attachment
 * callback or template property values. Warning, error and critical calls return a SentryId, while
 * lower levels return nothing. Screen-view calls record a screen name, and the modal variant hands
 * back an IDisposable. The Is*Enabled flags let callers test a level before building a costly
 * message.
 */
using PrideZa.Diagnostics.Core;
using Sentry;
using System;

namespace PrideZa.Diagnostics
{
	public interface IIdeaLogger : IIdeaEventLogger
	{
		/// <summary>
		/// A call with only a message binds to this overload, because it is applicable in normal
		/// form while the params overload applies only in expanded form.
		/// </summary>
		void LogTrace(string message, Action<IIdeaAttachmentAppender> appendAttachments = null);
		void LogTrace(string message, params object[] propertyValues);

		void LogTrace(string message, Exception exception, Action<IIdeaAttachmentAppender> appendAttachments = null);
		void LogTrace(string message, Exception exception, params object[] propertyValues);

		void LogDebug(string message, Action<IIdeaAttachmentAppender> appendAttachments = null);
		void LogDebug(string message, params object[] propertyValues);

		void LogDebug(string message, Exception exception, Action<IIdeaAttachmentAppender> appendAttachments = null);
		void LogDebug(string message, Exception exception, params object[] propertyValues);

		void LogInformation(string message, Action<IIdeaAttachmentAppender> appendAttachments = null);
		void LogInformation(string message, params object[] propertyValues);

		void LogInformation(string message, Exception exception, Action<IIdeaAttachmentAppender> appendAttachments = null);
		void LogInformation(string message, Exception exception, params object[] propertyValues);

		void LogScreenViewInformation(string screenName);
		IDisposable LogModalDialogScreenViewInformation(string screenName);

		SentryId LogWarning(string message, Action<IIdeaAttachmentAppender> appendAttachments = null);
		SentryId LogWarning(string message, params object[] propertyValues);

		SentryId LogWarning(string message, Exception exception, Action<IIdeaAttachmentAppender> appendAttachments = null);
		SentryId LogWarning(string message, Exception exception, params object[] propertyValues);

		SentryId LogError(string message, Action<IIdeaAttachmentAppender> appendAttachments = null);
		SentryId LogError(string message, params object[] propertyValues);

		SentryId LogError(string message, Exception exception, Action<IIdeaAttachmentAppender> appendAttachments = null);
		SentryId LogError(string message, Exception exception, params object[] propertyValues);

		SentryId LogCritical(string message, Action<IIdeaAttachmentAppender> appendAttachments = null);
		SentryId LogCritical(string message, params object[] propertyValues);

		SentryId LogCritical(string message, Exception exception, Action<IIdeaAttachmentAppender> appendAttachments = null);
		/// <summary>
		/// Its first parameter is named messageTemplate, not message, but it keeps the same
		/// position and type as in the other overloads.
		/// </summary>
		SentryId LogCritical(string messageTemplate, Exception exception, params object[] propertyValues);

		bool IsTraceEnabled { get; }
		bool IsDebugEnabled { get; }
		bool IsInformationEnabled { get; }
		bool IsWarningEnabled { get; }
		bool IsErrorEnabled { get; }
		bool IsCriticalEnabled { get; }
		string ApplicationName { get; }
		string LoggerName { get; }
	}
}
