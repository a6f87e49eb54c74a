/*
 * Gathers a process's diagnostics behind one object. Initialize builds a Serilog logger for the
 * file, the console and optionally Seq, sets up the crash collector with device, user and session
 * scope tags, and, when asked and given an endpoint, configures the analytics reporter. Write
 * sends each record through Serilog and then to the collector: as a breadcrumb below Warning, or
 * as a captured event at Warning and above. Scope tags live in scopeData and are pushed to the
 * collector, to the analytics dimensions and to Seq properties whenever one changes. Dispose
 * closes all sinks and is also the first step of every Initialize.
 */
using PrideZa.Diagnostics.Core;
using PrideZa.Diagnostics.Extensions;
using Sentry;
using Serilog;
using Serilog.Core;
using Serilog.Debugging;
using Serilog.Events;
using Serilog.Formatting.Display;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;

namespace PrideZa.Diagnostics.Internal
{
	/// <summary>
	/// The core behind <see cref="IdeaDiagnostics"/>: writes log records to the log file, the console
	/// and Seq; hands warnings and errors to the crash collector and lower levels to it as
	/// breadcrumbs; reports user events to analytics; keeps the scope tags and the running
	/// performance transactions. Until Initialize, loggers write nothing.
	/// </summary>
	internal class IdeaDiagnosticsImplementation : IDisposable, ILicenseIdGetter, ILogEventEnricher
	{
		/// <summary>
		/// Layout of the file and console sinks: local timestamp with offset, three-letter level,
		/// the logger name as SourceContext, the message with literal strings, the leftover
		/// properties as JSON, then the exception.
		/// </summary>
		private const string OutputTemplate = "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {SourceContext}: {Message:lj} {Properties:j}{NewLine}{Exception}";

		/// <summary>
		/// Scope tags that are also analytics custom dimensions.
		/// </summary>
		private static readonly Dictionary<string, int> CustomDimensionTags = new Dictionary<string, int>
		{
			[Constants.IdeaLicenseIdSentryTagName] = Constants.IdeaGoogleAnalyticsCustomDimensionLicenseId,
			[Constants.IdeaLicenseEditionSentryTagName] = Constants.IdeaGoogleAnalyticsCustomDimensionLicenseEditionType,
			[Constants.IdeaUserAccountIdSentryTagName] = Constants.IdeaGoogleAnalyticsCustomDimensionUserAccountId,
		};

		/// <summary>
		/// Renders only the message text, with no timestamp or level, for the collector and the
		/// debug output.
		/// </summary>
		private static readonly MessageTemplateTextFormatter MessageFormatter = new MessageTemplateTextFormatter("{Message:lj}");

		/// <summary>
		/// Guards scopeData and the sink fields in Initialize, Dispose, SetGlobalScopeTag,
		/// GetLicenseId and Enrich; Write and the reporting methods take no lock.
		/// </summary>
		private readonly object dataLock = new object();
		private readonly IdeaSentryScopeData scopeData = new IdeaSentryScopeData();
		/// <summary>
		/// A list per slug, because several transactions with the same slug can run at once;
		/// guarded by locking the dictionary itself rather than dataLock.
		/// </summary>
		private readonly Dictionary<string, List<IPerformanceTransaction>> performanceTransactions = new Dictionary<string, List<IPerformanceTransaction>>();
		private readonly SerilogDiagnosticsLogger serilogDiagnosticsLogger = new SerilogDiagnosticsLogger();

		/// <summary>
		/// These sink fields are null before Initialize and after Dispose, and every user first
		/// copies them to a local and checks for null.
		/// </summary>
		private Logger serilogLogger;
		private IIdeaSentryCollector sentryCollector;
		private IIdeaGoogleAnalyticsReporter googleAnalyticsReporter;
		private ISessionIdProvider sessionIdProvider;
		private string userId;
		private string currentScreenName;

		/// <summary>
		/// Defaults used until Initialize replaces them, so IsEnabled already works with the
		/// default levels.
		/// </summary>
		public IIdeaEnvironmentTypeProvider IdeaEnvironmentTypeProvider { get; private set; } = new IdeaEnvironmentTypeProvider(new IdeaCurrentUserInformationGetter());

		public IIdeaDiagnosticsSettings IdeaDiagnosticsSettings { get; private set; } = new IdeaDiagnosticsSettings();

		public string ApplicationName { get; private set; }

		public void Initialize(string logToFileName, bool logToConsole, string sentryDsn, bool logToGoogleAnalytics, string applicationName, string applicationId, bool outOfProccess,
			IIdeaSentryCollector ideaSentryCollector, IIdeaGoogleAnalyticsReporter ideaGoogleAnalyticsReporter, IIdeaWindowsInformationGetter ideaWindowsInformationGetter,
			IIdeaCurrentUserInformationGetter ideaCurrentUserInformationGetter, IIdeaEnvironmentTypeProvider ideaEnvironmentTypeProvider, IIdeaDiagnosticsSettings ideaDiagnosticsSettings,
			ISessionIdProvider ideaSessionIdProvider, HttpMessageHandler httpMessageHandler)
		{
			lock (dataLock)
			{
				// A second Init replaces the first.
				Dispose();

				IdeaEnvironmentTypeProvider = ideaEnvironmentTypeProvider;
				IdeaDiagnosticsSettings = ideaDiagnosticsSettings;
				ApplicationName = applicationName;
				sessionIdProvider = ideaSessionIdProvider;
				// The client id is used both as the collector's user id and as the analytics
				// client id.
				userId = ideaCurrentUserInformationGetter.GetClientId();
				string environment = GetEnvironment(ideaEnvironmentTypeProvider);
				string applicationLocale = ideaCurrentUserInformationGetter.GetEnvironmentVariable(Constants.IdeaAppLanguageOverrideVariable);

				scopeData.SetTag(Constants.ClientIdSentryTagName, userId);
				scopeData.SetTag(Constants.SessionIdSentryTagName, sessionIdProvider.GetSessionId());
				scopeData.SetTag(Constants.DeviceNameSentryTagName, ideaCurrentUserInformationGetter.GetMachineName());
				scopeData.SetTag(Constants.DeviceUserNameSentryTagName, ideaCurrentUserInformationGetter.GetUserName());
				scopeData.SetTag(Constants.DeviceLocaleSentryTagName, ideaCurrentUserInformationGetter.GetLocale());
				// The language override variable wins; when it is unset or empty, the current UI
				// culture name is used.
				scopeData.SetTag(Constants.IdeaApplicationLocaleSentryTagName, string.IsNullOrEmpty(applicationLocale) ? CultureInfo.CurrentUICulture.Name : applicationLocale);

				// Verbose here because level filtering happens in IsEnabled before anything is
				// written, so the sinks drop nothing themselves.
				var configuration = new LoggerConfiguration().MinimumLevel.Verbose().Enrich.FromLogContext();
				if (!string.IsNullOrEmpty(logToFileName))
				{
					// Variables are expanded first, and a relative result goes under the settings'
					// log directory, so "app.log" ends up inside LogDirectoryPath while a rooted
					// path is used as given.
					string path = Environment.ExpandEnvironmentVariables(logToFileName);
					configuration.WriteTo.File(Path.IsPathRooted(path) ? path : Path.Combine(ideaDiagnosticsSettings.GetLogDirectoryPath(), path), outputTemplate: OutputTemplate);
				}

				if (logToConsole)
				{
					configuration.WriteTo.Console(outputTemplate: OutputTemplate);
				}

				if (!string.IsNullOrEmpty(ideaDiagnosticsSettings.SeqServerUrl))
				{
					// Seq gets the scope tags as properties too.
					configuration.WriteTo.Logger(seq => seq.Enrich.With(this).WriteTo.IdeaSeq(ideaDiagnosticsSettings.SeqServerUrl, ideaDiagnosticsSettings.SeqApiKey));
				}

				// Serilog's own internal error messages go to serilogDiagnosticsLogger until
				// Dispose disables this.
				SelfLog.Enable(serilogDiagnosticsLogger.LogSerilogDiagnosticsMessage);
				serilogLogger = configuration.CreateLogger();

				// Without a DSN nothing is reported.
				if (string.IsNullOrEmpty(sentryDsn))
				{
					// The given collector is swapped for NullSentryCollector, so the code below
					// and Write still have a collector to call.
					ideaSentryCollector = new NullSentryCollector();
				}

				// The method group is passed as a delegate, so the GUI object counts are read anew
				// at each capture, not once here.
				ideaSentryCollector.Init(sentryDsn, ideaWindowsInformationGetter.GetGuiObjectTags, environment, ideaDiagnosticsSettings);
				ideaSentryCollector.SetScopeTags(userId, scopeData.Tags);
				sentryCollector = ideaSentryCollector;

				// Production takes the production endpoint and measurement id; every other
				// environment takes the testing ones.
				string endPointUri = ideaEnvironmentTypeProvider.RunningInProductionEnvironment() ? ideaDiagnosticsSettings.ProductionGAEndPointUri : ideaDiagnosticsSettings.TestingGAEndPointUri;
				if (logToGoogleAnalytics && !string.IsNullOrEmpty(endPointUri))
				{
					Dictionary<string, string> memory = ideaWindowsInformationGetter.GetMemoryTags();
					// A missing memory tag leaves its dimension null instead of failing.
					memory.TryGetValue(Constants.IdeaTotalPhysicalMemorySentryTagName, out string totalPhysicalMemory);
					memory.TryGetValue(Constants.IdeaTotalPageFileSentryTagName, out string totalPageFile);

					ideaGoogleAnalyticsReporter.EndPointUri = endPointUri;
					ideaGoogleAnalyticsReporter.MeasurementId = ideaEnvironmentTypeProvider.RunningInProductionEnvironment() ? ideaDiagnosticsSettings.ProductionGAMeasurementId : ideaDiagnosticsSettings.TestingGAMeasurementId;
					ideaGoogleAnalyticsReporter.ClientId = userId;
					// This key is always set a few lines above, so the indexer finds it.
					ideaGoogleAnalyticsReporter.UserLanguage = scopeData.Tags[Constants.IdeaApplicationLocaleSentryTagName];
					ideaGoogleAnalyticsReporter.ApplicationName = applicationName;
					ideaGoogleAnalyticsReporter.ApplicationId = applicationId;
					ideaGoogleAnalyticsReporter.ApplicationVersion = TextTools.FormatData(IdeaDiagnostics.GetAppVersion());
					ideaGoogleAnalyticsReporter.CustomDimensions = new Dictionary<int, string>
					{
						[Constants.IdeaGoogleAnalyticsCustomDimensionEnvironmentType] = environment,
						[Constants.IdeaGoogleAnalyticsCustomDimensionWindowsVersion] = ideaWindowsInformationGetter.GetWindowsVersion(),
						[Constants.IdeaGoogleAnalyticsCustomDimensionTotalPhysicalMemory] = totalPhysicalMemory,
						[Constants.IdeaGoogleAnalyticsCustomDimensionTotalPageFileMemory] = totalPageFile,
					};
					// Licence and account tags that are already set are copied now, missing ones
					// become null; later values arrive through SetGlobalScopeTag.
					foreach (var tag in CustomDimensionTags)
					{
						scopeData.Tags.TryGetValue(tag.Key, out string value);
						ideaGoogleAnalyticsReporter.CustomDimensions[tag.Value] = value;
					}

					// Stored only after configuration; if analytics is off or the endpoint is
					// empty, the field stays null and the reporting methods return early.
					googleAnalyticsReporter = ideaGoogleAnalyticsReporter;
				}
			}
		}

		/// <summary>
		/// The first check that holds decides the result, so when RunningInDevEnvironment holds the
		/// result is Development whatever the later checks return.
		/// </summary>
		private static string GetEnvironment(IIdeaEnvironmentTypeProvider provider)
		{
			if (provider.RunningInDevEnvironment())
				return Constants.DevelopmentEnvironment;
			if (provider.RunningInDevOrTestingEnvironment())
				return Constants.AutomatedTestingEnvironment;
			if (provider.RunningInDevOrInternalTestingEnvironment())
				return Constants.InternalTestingEnvironment;
			if (provider.RunningInBetaEnvironment())
				return Constants.BetaEnvironment;
			return Constants.ProductionEnvironment;
		}

		public IIdeaLogger GetLogger(string loggerName, LoggerCreationOptions options)
		{
			return new IdeaLogger(this, loggerName, options);
		}

		public bool IsEnabled(string loggerName, LoggerCreationOptions options, LogLevel level)
		{
			// CrossPlatform_Active_Logger passes at every level; any other logger needs at least
			// the level set for its name, so with the default Information a Warning passes and a
			// Debug is dropped.
			return options == LoggerCreationOptions.CrossPlatform_Active_Logger || level >= IdeaDiagnosticsSettings.GetRequiredLogLevelByLoggerName(loggerName);
		}

		/// <summary>
		/// Writes one record; Warning and above are captured by the crash collector, whose event id
		/// is returned, lower levels become its breadcrumbs.
		/// </summary>
		public SentryId Write(string loggerName, LoggerCreationOptions options, LogLevel level, string messageTemplate, Exception exception, object[] propertyValues,
			Action<IIdeaAttachmentAppender> appendAttachments)
		{
			// Copies to locals, so a Dispose that clears the fields mid-call cannot cause a null
			// dereference here.
			Logger serilog = serilogLogger;
			IIdeaSentryCollector collector = sentryCollector;
			if (serilog == null || collector == null || !IsEnabled(loggerName, options, level))
				return SentryId.Empty;

			ILogger logger = serilog.ForContext(Serilog.Core.Constants.SourceContextPropertyName, loggerName);
			// Converted by number, so each LogLevel becomes the LogEventLevel with the same
			// integer value.
			LogEventLevel serilogLevel = (LogEventLevel)(int)level;
			logger.Write(serilogLevel, exception, messageTemplate, propertyValues ?? new object[0]);

			// The template is bound again only to render the plain message text for the collector
			// and the debug output.
			logger.BindMessageTemplate(messageTemplate, propertyValues ?? new object[0], out MessageTemplate template, out IEnumerable<LogEventProperty> properties);
			var text = new StringWriter();
			MessageFormatter.Format(new LogEvent(DateTimeOffset.Now, serilogLevel, exception, template, properties), text);
			string message = text.ToString();

			if (IdeaDiagnosticsSettings.DebugViewActive)
				DebugOutputLogger.WriteLine(loggerName + ": " + message);

			// A record below Warning becomes a breadcrumb only; an Error with an exception becomes
			// a breadcrumb and a CaptureException; an Error without one becomes a CaptureMessage
			// only.
			if (level < LogLevel.Warning || exception != null)
				collector.AddBreadcrumb(message, loggerName, level);

			if (level < LogLevel.Warning)
				return SentryId.Empty;

			return exception != null ? collector.CaptureException(exception, level, appendAttachments) : collector.CaptureMessage(message, level, appendAttachments);
		}

		public void ReportEvent(IIdeaUserEvent userEvent, string screenName, Dictionary<int, string> eventCustomDimensions)
		{
			IIdeaGoogleAnalyticsReporter reporter = googleAnalyticsReporter;
			if (reporter == null)
				return;

			// Read at each report, because CreateNewSessionId can change the session between
			// reports.
			reporter.SessionId = sessionIdProvider.GetSessionId();
			reporter.ReportEvent(userEvent.EventCategory, userEvent.EventAction, userEvent.EventLabel, userEvent.EventValue, screenName, null, eventCustomDimensions);
		}

		public void ReportScreenView(string screenName)
		{
			// Kept even when no reporter exists, so ReportModalDialogScreenView always knows the
			// screen to restore.
			currentScreenName = screenName;
			IIdeaGoogleAnalyticsReporter reporter = googleAnalyticsReporter;
			if (reporter == null)
				return;

			reporter.SessionId = sessionIdProvider.GetSessionId();
			reporter.ReportScreenView(screenName);
		}

		/// <summary>
		/// Closing the dialog reports the screen shown before it again.
		/// </summary>
		public IDisposable ReportModalDialogScreenView(string screenName)
		{
			// Records the screen shown before the dialog, before it is replaced.
			var previousScreenView = new ScreenViewRestorer(this, currentScreenName);
			ReportScreenView(screenName);
			return previousScreenView;
		}

		private class ScreenViewRestorer : IDisposable
		{
			private readonly IdeaDiagnosticsImplementation implementation;
			private string screenName;

			public ScreenViewRestorer(IdeaDiagnosticsImplementation implementation, string screenName)
			{
				this.implementation = implementation;
				this.screenName = screenName;
			}

			public void Dispose()
			{
				// A null name means no screen had been shown before, or Dispose already ran;
				// clearing it makes a second Dispose do nothing.
				if (screenName != null)
					implementation.ReportScreenView(screenName);
				screenName = null;
			}
		}

		public void SetGlobalScopeTag(string key, string value)
		{
			lock (dataLock)
			{
				scopeData.SetTag(key, value);
				// The whole tag set is sent to the collector again on each change.
				sentryCollector?.SetScopeTags(userId, scopeData.Tags);
				if (googleAnalyticsReporter != null && CustomDimensionTags.TryGetValue(key, out int index))
					googleAnalyticsReporter.CustomDimensions[index] = value;
			}
		}

		/// <summary>
		/// The licence id is the one set as a global scope tag; empty before that.
		/// </summary>
		public string GetLicenseId()
		{
			lock (dataLock)
			{
				return scopeData.Tags.TryGetValue(Constants.IdeaLicenseIdSentryTagName, out string licenseId) ? licenseId : "";
			}
		}

		public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
		{
			lock (dataLock)
			{
				// AddPropertyIfAbsent keeps the record's own property when a scope tag has the
				// same name.
				foreach (var tag in scopeData.Tags)
					logEvent.AddPropertyIfAbsent(propertyFactory.CreateProperty(tag.Key, tag.Value));
			}
		}

		public void RegisterActivePerformanceTransaction(IPerformanceTransaction performanceTransaction)
		{
			lock (performanceTransactions)
			{
				// The list for a slug is created on its first registration.
				if (!performanceTransactions.TryGetValue(performanceTransaction.TransactionSlug, out var transactions))
					performanceTransactions[performanceTransaction.TransactionSlug] = transactions = new List<IPerformanceTransaction>();
				transactions.Add(performanceTransaction);
			}
		}

		public void UnregisterActivePerformanceTransaction(IPerformanceTransaction performanceTransaction)
		{
			lock (performanceTransactions)
			{
				// An emptied list is removed with its slug, so only slugs with running
				// transactions stay; unregistering an unknown transaction does nothing.
				if (performanceTransactions.TryGetValue(performanceTransaction.TransactionSlug, out var transactions)
					&& transactions.Remove(performanceTransaction) && transactions.Count == 0)
					performanceTransactions.Remove(performanceTransaction.TransactionSlug);
			}
		}

		private IPerformanceTransaction[] GetActivePerformanceTransactions(string transactionSlug)
		{
			lock (performanceTransactions)
			{
				// Returns a copy, so the callers below work on each transaction outside the lock,
				// unaffected by list changes made meanwhile.
				return performanceTransactions.TryGetValue(transactionSlug, out var transactions) ? transactions.ToArray() : new IPerformanceTransaction[0];
			}
		}

		public void AddPerformanceTransactionModeTag(string transactionSlug, string modeTag)
		{
			foreach (IPerformanceTransaction transaction in GetActivePerformanceTransactions(transactionSlug))
				transaction.AddModeTag(modeTag);
		}

		public void CancelPerformanceTransaction(string transactionSlug)
		{
			foreach (IPerformanceTransaction transaction in GetActivePerformanceTransactions(transactionSlug))
				transaction.Cancel();
		}

		public void CreateNewSessionId()
		{
			// Before Initialize there is no provider, so the call does nothing.
			if (sessionIdProvider == null)
				return;

			sessionIdProvider.CreateNewSession(DateTime.UtcNow);
			SetGlobalScopeTag(Constants.SessionIdSentryTagName, sessionIdProvider.GetSessionId());
		}

		/// <summary>
		/// Sends what analytics still has, closes the logs and the crash collector; loggers write
		/// nothing after it until the next Init.
		/// </summary>
		public void Dispose()
		{
			lock (dataLock)
			{
				IIdeaGoogleAnalyticsReporter reporter = googleAnalyticsReporter;
				Logger serilog = serilogLogger;
				IIdeaSentryCollector collector = sentryCollector;
				// Fields are cleared before the old objects are closed, so Write and the reporting
				// methods that start now return early instead of using a closing sink.
				googleAnalyticsReporter = null;
				serilogLogger = null;
				sentryCollector = null;

				reporter?.Flush();
				serilog?.Dispose();
				SelfLog.Disable();
				(collector as IDisposable)?.Dispose();
			}
		}
	}
}
