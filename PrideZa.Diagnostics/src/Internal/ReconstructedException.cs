/*
 * Turns an exception into plain serializable fields and back again. ExceptionData copies the
 * message, stack trace, type name, source and HResult from a live exception, together with a log
 * level. GetException builds a ReconstructedException that returns the stored message and stack
 * trace through overrides, because the base Exception properties are read-only. The type name and
 * level are not carried into the rebuilt exception.
 */
namespace PrideZa.Diagnostics.Internal;

public class ReconstructedException  : Exception
{
    private readonly string message;
    private readonly string stackTrace;

    public override string Message => message;
    public override string StackTrace => stackTrace;

    public ReconstructedException(string message,
                                  string stackTrace,
                                  string source,
                                  int hResult)
    {
        this.message = message;
        this.stackTrace = stackTrace;
        this.Source = source;
        this.HResult = hResult;
    }
}

public class ExceptionData
{
    public string Message { get; set; }
    public string StackTrace { get; set; }
    public string ExceptionType { get; set; }
    public string Source { get; set; }
    public int HResult { get; set; }
    public PrideZa.Diagnostics.Core.LogLevel Level { get; set; }

    public ExceptionData() { }

    public ExceptionData(Exception ex, PrideZa.Diagnostics.Core.LogLevel level)
    {
        Message = ex.Message;
        // This is null for an exception that was never thrown.
        StackTrace = ex.StackTrace;
        ExceptionType = ex.GetType().Name;
        Source = ex.Source;
        HResult = ex.HResult;
        Level = level;
    }

    public Exception GetException()
    {
        return new ReconstructedException(Message, StackTrace, Source, HResult);
    }
}
