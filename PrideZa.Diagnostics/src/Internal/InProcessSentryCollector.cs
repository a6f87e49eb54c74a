/*
 * Wraps the static Sentry SDK. Init configures it and keeps the handle that Dispose later closes,
 * while the other methods call the SDK's static API directly. Levels are mapped by indexing fixed
 * arrays with the LogLevel value. A before-send hook adds tags to each event as it is sent, and
 * attachments go only into the scope of the capture they come with.
 */
using PrideZa.Diagnostics.Core;
using Sentry;
using Sentry.Infrastructure;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;

namespace PrideZa.Diagnostics.Internal
{
	/// <summary>
	/// Reports to Sentry from this process through the Sentry SDK. Events carry the scope's user
	/// and tags, the tags asked for before sending, the licence id and the machine's memory.
	/// </summary>
	public class InProcessSentryCollector : IIdeaSentryCollector, IDisposable
	{
		private readonly IIdeaWindowsInformationGetter ideaWindowsInformationGetter;
		private readonly ILicenseIdGetter licenseIdGetter;
		private readonly HttpMessageHandler httpMessageHandler;
		private IDisposable sentry;

		/// <summary>
		/// Without a handler the SDK sends through its own.
		/// </summary>
		public InProcessSentryCollector(IIdeaWindowsInformationGetter ideaWindowsInformationGetter, ILicenseIdGetter licenseIdGetter, HttpMessageHandler httpMessageHandler)
		{
			this.ideaWindowsInformationGetter = ideaWindowsInformationGetter;
			this.licenseIdGetter = licenseIdGetter;
			this.httpMessageHandler = httpMessageHandler;
		}

		public void Init(string sentryDsn, Func<Dictionary<string, string>> getTagsBeforeSend, string environment, IIdeaDiagnosticsSettings ideaDiagnosticsSettings)
		{
			sentry = SentrySdk.Init(options =>
			{
				options.Dsn = sentryDsn;
				options.Environment = environment;
				options.CacheDirectoryPath = ideaDiagnosticsSettings.GetSentryCachePath();
				options.Debug = ideaDiagnosticsSettings.ShaferDebugLoggingActive;
				options.DiagnosticLogger = new SentryDiagnosticsLogger();
				if (httpMessageHandler != null)
				{
					// The same handler instance is returned every time the SDK asks for one.
					options.CreateHttpMessageHandler = () => httpMessageHandler;
				}

				// Runs for every event: memory tags first, then the caller's tags, then the
				// licence id. A later tag with the same name replaces an earlier one.
				options.SetBeforeSend((sentryEvent, hint) =>
				{
					sentryEvent.SetTags(ideaWindowsInformationGetter.GetMemoryTags());
					if (getTagsBeforeSend != null)
					{
						sentryEvent.SetTags(getTagsBeforeSend());
					}

					string licenseId = licenseIdGetter.GetLicenseId();
					if (!string.IsNullOrEmpty(licenseId))
					{
						sentryEvent.SetTag(Constants.IdeaLicenseIdSentryTagName, licenseId);
					}

					return sentryEvent;
				});
			});
		}

		public void SetScopeTags(string userId, Dictionary<string, string> scopeTags)
		{
			SentrySdk.ConfigureScope(scope =>
			{
				// Replaces the whole user with one that holds only the id; the tags apply to
				// events captured afterwards.
				scope.User = new SentryUser { Id = userId };
				scope.SetTags(scopeTags);
			});
		}

		public void AddBreadcrumb(string message, string category, LogLevel level, ISystemClock clock = null)
		{
			// Indexing by (int)level assumes LogLevel runs from 0 to 5, Trace to Critical; any
			// other value throws IndexOutOfRangeException.
			SentrySdk.AddBreadcrumb(clock, message, category, level: BreadcrumbLevels[(int)level]);
		}

		public SentryId CaptureException(Exception exception, LogLevel level, Action<IIdeaAttachmentAppender> appendAttachments = null)
		{
			// The scope callback applies to this capture only, so any attachments added there go
			// with this event alone.
			return SentrySdk.CaptureEvent(new SentryEvent(exception) { Level = SentryLevels[(int)level] }, scope => AppendAttachments(scope, appendAttachments));
		}

		public SentryId CaptureMessage(string message, LogLevel level, Action<IIdeaAttachmentAppender> appendAttachments = null)
		{
			return SentrySdk.CaptureMessage(message, scope => AppendAttachments(scope, appendAttachments), SentryLevels[(int)level]);
		}

		/// <summary>
		/// A null callback adds nothing.
		/// </summary>
		private static void AppendAttachments(Scope scope, Action<IIdeaAttachmentAppender> appendAttachments)
		{
			appendAttachments?.Invoke(new ScopeAttachmentAppender(scope));
		}

		/// <summary>
		/// Sentry's levels by LogLevel, Trace to Critical.
		/// </summary>
		private static readonly SentryLevel[] SentryLevels = { SentryLevel.Debug, SentryLevel.Debug, SentryLevel.Info, SentryLevel.Warning, SentryLevel.Error, SentryLevel.Fatal };
		/// <summary>
		/// Same order as SentryLevels, with Trace and Debug both mapped to the debug level.
		/// </summary>
		private static readonly BreadcrumbLevel[] BreadcrumbLevels = { BreadcrumbLevel.Debug, BreadcrumbLevel.Debug, BreadcrumbLevel.Info, BreadcrumbLevel.Warning, BreadcrumbLevel.Error, BreadcrumbLevel.Fatal };

		/// <summary>
		/// Attaches content to the event being captured.
		/// </summary>
		private class ScopeAttachmentAppender : IIdeaAttachmentAppender
		{
			private readonly Scope scope;

			public ScopeAttachmentAppender(Scope scope)
			{
				this.scope = scope;
			}

			public void AppendAttachment(string fileName, string contentType, Stream content)
			{
				scope.AddAttachment(content, fileName, AttachmentType.Default, contentType);
			}
		}

		/// <summary>
		/// Sends what is still queued and closes the SDK.
		/// </summary>
		public void Dispose()
		{
			// Setting the field to null makes a second Dispose do nothing.
			sentry?.Dispose();
			sentry = null;
		}
	}
}
