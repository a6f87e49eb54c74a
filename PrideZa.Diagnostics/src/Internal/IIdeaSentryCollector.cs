using PrideZa.Diagnostics.Core;
using Sentry;
using Sentry.Infrastructure;
using System;
using System.Collections.Generic;

namespace PrideZa.Diagnostics.Internal
{
	/// <summary>
	/// Where warnings, errors and their breadcrumbs go to be reported as crash events.
	/// </summary>
	public interface IIdeaSentryCollector
	{
		/// <summary>
		/// getTagsBeforeSend is asked for tags at each capture.
		/// </summary>
		void Init(string sentryDsn, Func<Dictionary<string, string>> getTagsBeforeSend, string environment, IIdeaDiagnosticsSettings ideaDiagnosticsSettings);
		void SetScopeTags(string userId, Dictionary<string, string> scopeTags);
		void AddBreadcrumb(string message, string category, LogLevel level, ISystemClock clock = null);
		SentryId CaptureException(Exception exception, LogLevel level, Action<IIdeaAttachmentAppender> appendAttachments = null);
		SentryId CaptureMessage(string message, LogLevel level, Action<IIdeaAttachmentAppender> appendAttachments = null);
	}
}
