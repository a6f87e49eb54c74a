/*
 * A settable pair of message text and log level; the parameterless constructor leaves Message null
 * and Level at its default.
 */
namespace PrideZa.Diagnostics.Internal;

public class MessageData
{
    public string Message { get; set; }
    public PrideZa.Diagnostics.Core.LogLevel Level { get; set; }

    public MessageData() { }

    public MessageData(string message, PrideZa.Diagnostics.Core.LogLevel level)
    {
        Message = message;
        Level = level;
    }
}
