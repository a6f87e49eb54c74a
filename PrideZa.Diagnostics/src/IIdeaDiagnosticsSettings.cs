using PrideZa.Diagnostics.Core;

namespace PrideZa.Diagnostics
{
	/// <summary>
	/// Log levels, output paths and analytics endpoints used to configure diagnostics.
	/// </summary>
	public interface IIdeaDiagnosticsSettings
	{
		LogLevel DefaultLogLevel { get; }
		/// <summary>
		/// Per-logger level overriding DefaultLogLevel.
		/// </summary>
		LogLevel GetRequiredLogLevelByLoggerName(string name);
		string GetLogDirectoryPath();
		string GetSentryCachePath();
		bool DebugViewActive { get; }
		bool ShaferDebugLoggingActive { get; }
		string ProductionGAMeasurementId { get; }

		string TestingGAEndPointUri { get; }
		string ProductionGAEndPointUri { get; }
		string TestingGAMeasurementId { get; }

		/// <summary>
		/// The Seq server logs also go to; none when null or empty.
		/// </summary>
		string SeqServerUrl { get; }
		string SeqApiKey { get; }
	}
}
