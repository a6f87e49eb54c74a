using PrideZa.Diagnostics.Core;
using PrideZa.Diagnostics.Internal;
using Sentry;
using Sentry.Protocol;
using System;
using System.Net.Http;

namespace PrideZa.Diagnostics
{
    /// <summary>
    /// Class for initializing diagnostics.
    /// </summary>
    public static class IdeaDiagnostics
    {
        // Internal implementation instance lock
        private static Object dataLock = new Object();

        private static IdeaDiagnosticsImplementation internalImplementation = null;

        /// <summary>
        /// Initialize diagnostics and logging.
        /// The application name is obtained from the app shortcut name. It can be overridden by the applicationName parameter.
        /// The application ID is the string format of an Universally Unique Identification (UUID).
        /// </summary>
        /// <param name="logToFileName">Optional. Write logs to a file of this name. Examples, "Application.log", "C:\ProgramData\[..]\Application.log", "%AppData%\Applicationg.log"</param>
        /// <param name="logToConsole">Optional. Output all logs to the console.</param>
        /// <param name="sentryDsn">Optional. DSN address of the selected Sentry project. If not specified, Sentry logging is not called.</param>
        /// <param name="logToGoogleAnalytics">Optional. Reporting user activity is sent to Google Analytics.</param>
        /// <param name="applicationName">Optional. Application name used for Sentry and Google Analytics.</param>
        /// <param name="applicationId">Optional. Application ID used for Google Analytics.</param>
        /// <param name="outOfProccess">Optional. We suggested only for Tekla BIM sync/async calls or in case that you need to use Sentry inside a static class.</param>
        /// <param name="ideaDiagnosticsSettings">Class controlling diagnostics settings.</param>
        /// <returns>Disposable initialized diagnostics.</returns>
        public static IDisposable Init(string logToFileName = null, bool logToConsole = false, string sentryDsn = null, bool logToGoogleAnalytics = false, string applicationName = null, string applicationId = null, bool outOfProccess = false,
            IIdeaDiagnosticsSettings ideaDiagnosticsSettings = null, HttpMessageHandler httpMessageHandler = null,
            IIdeaWindowsInformationGetter ideaWindowsInformationGetter = null, IIdeaCurrentUserInformationGetter ideaCurrentUserInformationGetter = null, IIdeaEnvironmentTypeProvider ideaEnvironmentTypeProvider = null, ISessionIdProvider ideaSessionProvider = null)
        {
            // create implementation listener
            CreateInternalImplementationInstanceIfDoesNotExist();

            IIdeaSentryCollector sentryCollector = null;

            if (ideaWindowsInformationGetter == null)
                ideaWindowsInformationGetter = new IdeaWindowsInformationGetter();

            if (ideaCurrentUserInformationGetter == null)
                ideaCurrentUserInformationGetter = new IdeaCurrentUserInformationGetter();

            if (ideaEnvironmentTypeProvider == null)
                ideaEnvironmentTypeProvider = new IdeaEnvironmentTypeProvider(ideaCurrentUserInformationGetter);

            if (ideaSessionProvider == null)
                ideaSessionProvider = new SessionIdProvider(new SessionFileStore());

            if (outOfProccess)
                sentryCollector = new OutofProcessSentryCollector(new OutOfProcessSentryProcessRunner());
            else
                sentryCollector = new InProcessSentryCollector(ideaWindowsInformationGetter, internalImplementation, httpMessageHandler);

            internalImplementation.Initialize(logToFileName,
                                              logToConsole,
                                              sentryDsn,
                                              logToGoogleAnalytics,
                                              applicationName,
                                              applicationId,
                                              outOfProccess,
                                              sentryCollector,
                                              new IdeaGoogleAnalyticsReporter(new IdeaHttpClient(httpMessageHandler)),
                                              ideaWindowsInformationGetter,
                                              ideaCurrentUserInformationGetter,
                                              ideaEnvironmentTypeProvider,
                                              ideaDiagnosticsSettings ?? new IdeaDiagnosticsSettings(),
                                              ideaSessionProvider,
                                              httpMessageHandler);

            return internalImplementation;
        }

        /// <summary>
        /// Returns a logger with the provided name.
        /// LoggerCreationOptions 'Standard_Logger' create just a standard Sentry.IDiagnosticLogger,
        /// LoggerCreationOptions 'CrossPlatform_Active_Logger' create a Sentry.IDiagnosticLogger activated with lambda expression => true,
        /// that will be always activated for any other Sentry Logger (ex: Fatal,Info,Warning ecc) ignoring the minimum required DiagnosticLevel established from the AppSetting,
        /// no matter whatever the MinimumLogLevel is used, the log will be always collected by Sentry.
        /// </summary>
        /// <param name="loggerName">Name of logger.</param>
        /// <param name="options">Optional. The option of created logger.</param>
        /// <returns>Requested logger.</returns>
        public static IIdeaLogger GetLogger(string loggerName, LoggerCreationOptions options = LoggerCreationOptions.Standard_Logger)
        {
            // create implementation listener
            CreateInternalImplementationInstanceIfDoesNotExist();

            return internalImplementation.GetLogger(loggerName, options);
        }

        /// <summary>
        /// Sets tag with provided key and value in the global scope.
        /// </summary>
        /// <param name="key">Key of tag.</param>
        /// <param name="value">Value of tag.</param>
        public static void SetGlobalScopeTag(string key, string value)
        {
            // create implementation listener
            CreateInternalImplementationInstanceIfDoesNotExist();

            internalImplementation.SetGlobalScopeTag(key, value);
        }

        /// <summary>
        /// Registers provided performance transaction into diagnostics tool.
        /// </summary>
        /// <param name="performanceTransaction">The provided perfomance transaction.</param>
        public static void RegisterActivePerformanceTransaction(IPerformanceTransaction performanceTransaction)
        {
            // create implementation listener
            CreateInternalImplementationInstanceIfDoesNotExist();

            internalImplementation.RegisterActivePerformanceTransaction(performanceTransaction);
        }

        /// <summary>
        /// Removes provided performance transaction from diagnostics tool.
        /// </summary>
        /// <param name="performanceTransaction">The provided perfomance transaction.</param>
        public static void UnregisterActivePerformanceTransaction(IPerformanceTransaction performanceTransaction)
        {
            // create implementation listener
            CreateInternalImplementationInstanceIfDoesNotExist();

            internalImplementation.UnregisterActivePerformanceTransaction(performanceTransaction);
        }

        /// <summary>
        /// Adds mode tag with provided value into open performance transaction.
        /// </summary>
        /// <param name="transactionSlug">Transaction slug.</param>
        /// <param name="modeTag">Mode tag.</param>
        public static void AddPerformanceTransactionModeTag(string transactionSlug, string modeTag)
        {
            // create implementation listener
            CreateInternalImplementationInstanceIfDoesNotExist();

            internalImplementation.AddPerformanceTransactionModeTag(transactionSlug, modeTag);
        }

        /// <summary>
        /// Cancels provided performance transactions.
        /// It is the only way, how to cancel performance transaction 'manually' from outside a performance transaction execution context.
        /// The transaction is 'automatically' cancelled, when it's ended with an exception or using cancellation token.
        /// </summary>
        /// <param name="transactionSlug">Transaction slug to be cancelled.</param>
        public static void CancelPerformanceTransaction(string transactionSlug)
        {
            // create implementation listener
            CreateInternalImplementationInstanceIfDoesNotExist();

            internalImplementation.CancelPerformanceTransaction(transactionSlug);
        }

        /// <summary>
        /// True when the application is running in a development or automated testing environment.
        /// </summary>
        /// <returns></returns>
        public static bool RunningInDevOrTestingEnvironment()
        {
            // create implementation listener
            CreateInternalImplementationInstanceIfDoesNotExist();

            return internalImplementation.IdeaEnvironmentTypeProvider.RunningInDevOrTestingEnvironment();
        }

        /// <summary>
        /// True when the application is running in a development, automated testing or internal testing environment.
        /// </summary>
        /// <returns></returns>
        public static bool RunningInDevOrInternalTestingEnvironment()
        {
            // create implementation listener
            CreateInternalImplementationInstanceIfDoesNotExist();

            return internalImplementation.IdeaEnvironmentTypeProvider.RunningInDevOrInternalTestingEnvironment();
        }

        /// <summary>
        /// True when the application is running in the beta environment.
        /// </summary>
        /// <returns></returns>
        public static bool RunningInBetaEnvironment()
        {
            // create implementation listener
            CreateInternalImplementationInstanceIfDoesNotExist();

            return internalImplementation.IdeaEnvironmentTypeProvider.RunningInBetaEnvironment();
        }

        /// <summary>
        /// True when the application is running in the production environment.
        /// </summary>
        /// <returns></returns>
        public static bool RunningInProductionEnvironment()
        {
            // create implementation listener
            CreateInternalImplementationInstanceIfDoesNotExist();

            return internalImplementation.IdeaEnvironmentTypeProvider.RunningInProductionEnvironment();
        }

        /// <summary>
        /// Return Idea Diagnostics Settings, containing info about the state of Google Analytics, Sentry, and Console.
        /// </summary>
        /// <returns></returns>
        public static IIdeaDiagnosticsSettings GetIdeaDiagnosticsSettings()
        {
            // create implementation listener
            CreateInternalImplementationInstanceIfDoesNotExist();

            return internalImplementation.IdeaDiagnosticsSettings;
        }

        /// <summary>
        /// Create internal implementation instance if does not exist.
        /// </summary>
        private static void CreateInternalImplementationInstanceIfDoesNotExist()
        {
            lock (dataLock)
            {
                if (internalImplementation == null)
                {
                    internalImplementation = new IdeaDiagnosticsImplementation();
                }
            }
        }

        /// <summary>
        /// Returns the current application version.
        /// </summary>
        /// <returns></returns>
        public static Version GetAppVersion()
        {
            return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
        }

        /// <summary>
        /// Method to create and set new session ID.
        /// </summary>
        /// <returns></returns>
        public static void CreateNewSession()
        {
            // create implementation listener
            CreateInternalImplementationInstanceIfDoesNotExist();

            internalImplementation.CreateNewSessionId();
        }
    }
}
