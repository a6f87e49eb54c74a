/*
 * Holds one breadcrumb's time, message, category and level as settable properties. It can also
 * return a clock fixed at that time, so the breadcrumb can be recorded again with its original
 * timestamp.
 */
using Sentry.Infrastructure;

namespace PrideZa.Diagnostics.Internal;

public class BreadcrumbsData
{
    /// <summary>
    /// Kept with whatever offset it was given; conversion to UTC happens only when the clock from
    /// GetTimestampClock is read.
    /// </summary>
    public DateTimeOffset Timestamp { get; set; }
    public string Message { get; set; }
    public string Category { get; set; }
    public Core.LogLevel Level { get; set; }

    public BreadcrumbsData()
    {
        //only for serialization
    }

    public BreadcrumbsData(DateTimeOffset timestamp, string message, string category, Core.LogLevel level)
    {
        Timestamp = timestamp;
        Message = message;
        Category = category;
        Level = level;
    }

    /// <summary>
    /// A clock that gives Timestamp, in UTC as Sentry expects.
    /// </summary>
    public ISystemClock GetTimestampClock()
    {
        var breadcrumbsClock = new BreadcrumbsClock(this.Timestamp);

        return breadcrumbsClock;
    }
}
