/*
 * Contract for obtaining a named logger, using standard creation options unless another option is
 * given.
 */
namespace PrideZa.Diagnostics
{
    public interface IIdeaLoggerFactory
    {
        IIdeaLogger GetLogger(string name, LoggerCreationOptions options = LoggerCreationOptions.Standard_Logger);
    }
}
