/*
 * Exposes the static IdeaDiagnostics logger lookup through the injectable IIdeaLoggerFactory
 * interface.
 */
using PrideZa.Diagnostics.Core;

namespace PrideZa.Diagnostics
{
    /// <inheritdoc/>
    public class IdeaLoggerFactory : IIdeaLoggerFactory
    {
        /// <inheritdoc/>
        public IIdeaLogger GetLogger(string name, LoggerCreationOptions options = LoggerCreationOptions.Standard_Logger)
        {
            // IdeaDiagnostics creates its shared implementation on first use, so loggers can be
            // requested before Init is called.
            return IdeaDiagnostics.GetLogger(name, options);
        }
    }
}
