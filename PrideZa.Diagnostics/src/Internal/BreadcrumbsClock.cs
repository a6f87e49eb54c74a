/*
 * A fixed clock whose GetUtcNow always returns the timestamp given at construction, converted to
 * UTC.
 */
using Sentry.Infrastructure;

namespace PrideZa.Diagnostics.Internal;

internal class BreadcrumbsClock : ISystemClock
{
    private DateTimeOffset timestamp;

    public BreadcrumbsClock(DateTimeOffset timestamp)
    {
        this.timestamp = timestamp;
    }

    public DateTimeOffset GetUtcNow() => timestamp.ToUniversalTime();
}
