/*
 * Every call returns a new, empty in-memory stream, so nothing is kept between calls.
 */
using System.IO;

namespace PrideZa.Diagnostics
{
    public class TelemetryMemoryStreamProvider : ITelemetryStreamProvider
    {
        public Stream GetTelemetryStream()
        {
            return new MemoryStream();
        }
    }
}
