using System.IO;

namespace PrideZa.Diagnostics
{
	/// <summary>
	/// Opens the stream the item telemetry is kept in; the caller disposes it.
	/// </summary>
	public interface ITelemetryStreamProvider
	{
		Stream GetTelemetryStream();
	}
}
