/*
 * A collector that does nothing. Breadcrumbs, scope tags and Init arguments are discarded, and
 * both capture methods return SentryId.Empty without sending anything, so it can stand in for a
 * real collector when nothing should be reported.
 */
using PrideZa.Diagnostics.Core;
using Sentry;
using Sentry.Infrastructure;

namespace PrideZa.Diagnostics.Internal;

internal class NullSentryCollector : IIdeaSentryCollector, IDisposable
{
    private bool disposedValue;

    public void AddBreadcrumb(string message, string category, LogLevel level, ISystemClock clock = null)
    {
    }

    public SentryId CaptureException(Exception exception, LogLevel level, Action<IIdeaAttachmentAppender> appendAttachments)
    {
        // Callers get SentryId.Empty instead of a real event id, so no event id is ever handed
        // back.
        return SentryId.Empty;
    }

    public SentryId CaptureMessage(string message, LogLevel level, Action<IIdeaAttachmentAppender> appendAttachments)
    {
        return SentryId.Empty;
    }

    public void Init(string sentryDsn, Func<Dictionary<string, string>> getTagsBeforeSend, string environment, IIdeaDiagnosticsSettings ideaDiagnosticsSettings)
    {
    }

    public void SetScopeTags(string userId, Dictionary<string, string> scopeTags)
    {
    }

    protected virtual void Dispose(bool disposing)
    {
        // Only sets the flag the first time; there are no resources to release, so repeated
        // Dispose calls have no further effect.
        if (!disposedValue)
        {
            disposedValue = true;
        }
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }
}
