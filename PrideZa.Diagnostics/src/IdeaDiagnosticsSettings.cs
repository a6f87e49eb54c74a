using PrideZa.Diagnostics.Core;
using PrideZa.Diagnostics.Internal;
using System;
using System.Collections.Generic;
using System.IO;

namespace PrideZa.Diagnostics
{
	/// <summary>
	/// Diagnostics settings: the defaults, which the application may change before Init.
	/// Logs and the crash report cache go under the user's local application data. No analytics
	/// endpoint and no Seq server is set: the application gives their addresses.
	/// </summary>
	public class IdeaDiagnosticsSettings : IIdeaDiagnosticsSettings
	{
		private static readonly string RootPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "IDEA_RS");

		public LogLevel DefaultLogLevel { get; set; } = LogLevel.Information;

		/// <summary>
		/// Levels by logger name or name prefix, such as "diagnostics" for "diagnostics.task".
		/// </summary>
		public Dictionary<string, LogLevel> LoggerLogLevels { get; set; } = new Dictionary<string, LogLevel>();

		public string LogDirectoryPath { get; set; } = Path.Combine(RootPath, "Logs");

		public string SentryCachePath { get; set; } = Path.Combine(RootPath, "SentryCache");

		public bool DebugViewActive { get; set; }

		/// <summary>
		/// Turns on the crash reporter's own diagnostic messages.
		/// </summary>
		public bool ShaferDebugLoggingActive { get; set; }

		public string ProductionGAMeasurementId { get; set; }

		public string TestingGAMeasurementId { get; set; }

		public string ProductionGAEndPointUri { get; set; }

		public string TestingGAEndPointUri { get; set; }

		public string SeqServerUrl { get; set; }

		public string SeqApiKey { get; set; }

		public LogLevel GetRequiredLogLevelByLoggerName(string name)
		{
			return IdeaDignosticsSettingsConverter.GetRequiredLogLevelByLoggerName(name, LoggerLogLevels, DefaultLogLevel);
		}

		public string GetLogDirectoryPath()
		{
			return LogDirectoryPath;
		}

		public string GetSentryCachePath()
		{
			return SentryCachePath;
		}
	}
}
