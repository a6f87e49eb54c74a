/*
 * Supplies telemetry storage with a stream over the file at the configured path, creating that
 * file if it does not exist.
 */
using PrideZa.FileLocking;
using System.IO;

namespace PrideZa.Diagnostics
{
    public class TelemetryFileStreamProvider : ITelemetryStreamProvider
    {      
        public string TelemetryFileName { get; set; }

        public TelemetryFileStreamProvider(string fileName)
        {
            TelemetryFileName = fileName;
        }
        public Stream GetTelemetryStream()
        {
            // Every call opens a new stream, which the caller disposes.
            return new ExclusiveFileStream(TelemetryFileName, FileMode.OpenOrCreate, FileOptions.None);
        }
    }
}
