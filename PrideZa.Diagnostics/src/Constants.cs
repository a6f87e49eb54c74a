using System;

namespace PrideZa.Diagnostics
{
    /// <summary>
    /// Contains constant values used throughout the diagnostics library.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Tag name for the language configured on the device, used in Sentry and Seq logs.
        /// </summary>
        public const string DeviceLocaleSentryTagName = "device.locale";
        /// <summary>
        /// Tag name for the network name of the device in Sentry and Seq logs.
        /// </summary>
        public const string DeviceNameSentryTagName = "device.name";
        /// <summary>
        /// Tag name for the device user login name in Sentry and Seq logs.
        /// </summary>
        public const string DeviceUserNameSentryTagName = "device.username";
        /// <summary>
        /// Tag name for the client ID in Sentry and Seq logs.
        /// </summary>
        public const string ClientIdSentryTagName = "user.id";
        /// <summary>
        /// Tag name for the distinguish applications and programs launches in Sentry and Seq logs.
        /// </summary>
        public const string SessionIdSentryTagName = "session.id";
        /// <summary>
        /// Tag name for the license ID in Sentry and Seq logs.
        /// </summary>
        public const string IdeaLicenseIdSentryTagName = "idea.license.id";
        /// <summary>
        /// Tag name for the IDEA Test Mode for development purposes in Sentry and Seq logs.
        /// </summary>
        public const string IdeaTestTypeSentryTagName = "idea.test.type";
        /// <summary>
        /// Tag name for the IDEA Test Case for development purposes in Sentry and Seq logs.
        /// </summary>
        public const string IdeaTestCaseSentryTagName = "idea.test.case";
        /// <summary>
        /// Tag name for the IDEA license computer ID used in CSDB in Sentry and Seq logs.
        /// </summary>
        public const string IdeaLicenseComputerIdSentryTagName = "idea.license.compid";
        /// <summary>
        /// Tag name for the manager, designer, application or viewer language in Sentry and Seq logs.
        /// </summary>
        public const string IdeaApplicationLocaleSentryTagName = "idea.application.locale";
        /// <summary>
        /// Represents the development environment in Sentry and Seq.
        /// </summary>
        public const string DevelopmentEnvironment = "development";
        /// <summary>
        /// Represents the automated testing environment in Sentry and Seq.
        /// </summary>
        public const string AutomatedTestingEnvironment = "automated-testing";
        /// <summary>
        /// Represents the internal testing environment in Sentry and Seq.
        /// </summary>
        public const string InternalTestingEnvironment = "internal-testing";
        /// <summary>
        /// Represents the beta environment in Sentry and Seq.
        /// </summary>
        public const string BetaEnvironment = "beta";
        /// <summary>
        /// Represents the production environment in Sentry and Seq.
        /// </summary>
        public const string ProductionEnvironment = "production";
        /// <summary>
        /// Tag name for the total physical memory in Sentry and Seq logs.
        /// </summary>
        public const string IdeaTotalPhysicalMemorySentryTagName = "idea.ram.total";
        /// <summary>
        /// Tag name for the name for the available physical memory in Sentry and Seq logs.
        /// </summary>
        public const string IdeaAvailablePhysicalMemorySentryTagName = "idea.ram.available";
        /// <summary>
        /// Tag name for the total  page file size in bytes.
        /// </summary>
        public const string IdeaTotalPageFileSentryTagName = "idea.swap.total";
        /// <summary>
        /// Tag name for the available page file size in bytes.
        /// </summary>
        public const string IdeaAvailablePageFileMemorySentryTagName = "idea.swap.available";
        /// <summary>
        /// Tag name for the number indicating the approximate percentage of physical memory that is in use at a time.
        /// </summary>
        public const string IdeaMemoryLoadPercentageSentryTagName = "idea.ram.load";
        /// <summary>
        /// Tag name for the information about offline steel, concrete and fatigue cost files statuses.
        /// </summary>
        public const string IdeaOfflineFilesStatusSentryTagName = "idea.offline.files.status";
        /// <summary>
        /// Tag name for the GDI (Graphics Device Interface) device context handles in Sentry and Seq logs.
        /// </summary>
        public const string IdeaProcessGDIObjectSentryTagName = "idea.guiobjects.process.gdi";
        /// <summary>
        /// Tag name for the USER (User interface management) object in Sentry and Seq logs.
        /// </summary>
        public const string IdeaProcessUserObjectSentryTagName = "idea.guiobjects.process.user";
        /// <summary>
        /// Tag name for the GDI (Graphics Device Interface) device context handles in process running in current session in Sentry and Seq.
        /// </summary>
        public const string IdeaSessionGDIObjectSentryTagName = "idea.guiobjects.session.gdi";
        /// <summary>
        /// Tag name for the USER (User interface management) objects in process running in current session in Sentry and Seq.
        /// </summary>
        public const string IdeaSessionUserObjectSentryTagName = "idea.guiobjects.session.user";
        /// <summary>
        /// The default environment type e.g. in case of environment variable value is invalid.
        /// </summary>
        public const string DefaultEnvironment = ProductionEnvironment;
        /// <summary>
        /// Represents the environment variable IDEA_ENVIRONMENT_TYPE for setting the environment type for logs and diagnostics in the Manager, Application, Designer and BIM Integration.
        /// Possible values are development, testing, internal-testing, beta and production. Default is Production.
        /// </summary>
        public const string IdeaEnvironmentTypeVariable = "IDEA_ENVIRONMENT_TYPE";
        /// <summary>
        /// Represents the environment variable IDEA_APP_LANGUAGE_OVERRIDE for setting the language culture used in logging in the Manager, Application, Designer and BIM Integration.
        /// Pass culture name in ISO like cs-CZ or de-DE. Default is empty e.g. no override.
        /// </summary>
        public const string IdeaAppLanguageOverrideVariable = "IDEA_APP_LANGUAGE_OVERRIDE";

        /// <summary>
        /// Tag name for the logged in user account id in Sentry and Seq logs.
        /// </summary>
        public const string IdeaUserAccountIdSentryTagName = "idea.user.accountid";

        /// <summary>
        /// The license ID is configured as a custom dimension in order to view and group data based on the customer license ID.
        /// The license ID custom dimension is then defined in Google Analytics application as User Level scope custom dimension index "1"
        /// </summary>
        public const int IdeaGoogleAnalyticsCustomDimensionLicenseId = 1;
        /// <summary>
        /// The IdeaEnvironmentType is configured as a custom dimension in order to view and group data based on IdeaEnvironmentType used by application.
        /// The IdeaEnvironmentType custom dimension is then defined in Google Analytics application as User Level scope custom dimension index "2"
        /// </summary>
        public const int IdeaGoogleAnalyticsCustomDimensionEnvironmentType = 2;
        /// <summary>
        /// The WindowsVersion is configured as a custom dimension in order to view and group data based on WindowsVersion used by application.
        /// The WindowsVersion custom dimension is then defined in Google Analytics application as User Level scope custom dimension index "3"
        /// </summary>
        public const int IdeaGoogleAnalyticsCustomDimensionWindowsVersion = 3;
        /// <summary>
        /// The Edition Type of user license is configured as a custom dimension in order to view and group data based on user license Edition Type.
        /// The Edition Type custom dimension is then defined in Google Analytics application as User Level scope custom dimension index "4"
        /// </summary>
        public const int IdeaGoogleAnalyticsCustomDimensionLicenseEditionType = 4;
        /// <summary>
        /// The TotalPhysicalMemory is configured as a custom dimension in order to view and group data based on total physical memory present on the user device.
        /// The TotalPhysicalMemory custom dimension is then defined in Google Analytics application as User Level scope custom dimension index "6"
        /// </summary>
        public const int IdeaGoogleAnalyticsCustomDimensionTotalPhysicalMemory = 6;
        /// <summary>
        ///  The FileSizeTotal is configured as a custom dimension in order to view and group data based on total page file size present on the user device.
        ///  The FileSizeTotal custom dimension is then defined in Google Analytics application as User Level scope custom dimension index "7"
        /// </summary>
        public const int IdeaGoogleAnalyticsCustomDimensionTotalPageFileMemory = 7;

        /// <summary>
        /// The UserAccountId is configured as a custom dimension in order to view and group data based on user account ID used by application.
        /// The UserAccountId custom dimension is then defined in Google Analytics application as User Level scope custom dimension index "15"
        /// </summary>
        public const int IdeaGoogleAnalyticsCustomDimensionUserAccountId = 15;

        /// <summary>
        /// Debug value of the ideaTest
        /// </summary>
        public const string IdeaModeDebug = "debug";

        /// <summary>
        /// Represents the environment variable IDEA_BIM_MODE for setting the Bim mode for
        /// generation of extra logs
        /// </summary>
        public const string IdeaBimModeVariable = "IDEA_BIM_MODE";

        /// <summary>
        /// The URL of the Seq staging server
        /// </summary>
        public const string IdeaSeqStagingServerUrl = "https://staging.seq.telemetry.example:5341/";

        /// <summary>
        /// The URL of the Seq production server
        /// </summary>
        public const string IdeaSeqProductionServerUrl = "https://seq.telemetry.example:5341/";

        /// <summary>
        /// The API key for the Seq staging server
        /// </summary>
        public const string IdeaSeqStagingApiKey = "<SEQ_STAGING_API_KEY>";

        /// <summary>
        /// The API key for the Seq production server
        /// </summary>
        public const string IdeaSeqProductionApiKey = "<SEQ_PRODUCTION_API_KEY>";

        /// <summary>
        /// edition type paid
        /// </summary>
        public static string IdeaLicenseEditionTypePaid = "paid";
        /// <summary>
        /// edition type basic
        /// </summary>
        public static string IdeaLicenseEditionTypeBasic = "basic";
        /// <summary>
        /// edition type trial
        /// </summary>
        public static string IdeaLicenseEditionTypeTrial = "trial";
        /// <summary>
        /// edition type education
        /// </summary>
        public static string IdeaLicenseEditionTypeEducation = "education";
        /// <summary>
        /// Tag name for the Edition type in Sentry and Seq logs.
        /// </summary>
        public static string IdeaLicenseEditionSentryTagName = "idea.license.edition";
        /// <summary>
        /// Tag name for the user login in Sentry and Seq logs.
        /// </summary>
        public static string IdeaUserLoginSentryTagName = "idea.user.username";


    }
}
