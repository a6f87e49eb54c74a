/*
 * Gathers Sentry state in memory and hands it to a separate executable for sending. Init stores
 * the DSN, the environment and a tag callback, SetScopeTags stores the user and scope tags, and
 * AddBreadcrumb keeps a rolling queue of recent breadcrumbs. Each capture puts its exception or
 * message into the shared data object, refreshes event tags from the callback, and passes the data
 * as JSON to the process runner. Init should come before any capture, or the DSN and callback are
 * unset. After Dispose the data object is null, and any further call fails with a
 * NullReferenceException.
 */
using System.Reflection;
using PrideZa.Diagnostics.Core;
using Sentry;
using Sentry.Infrastructure;

namespace PrideZa.Diagnostics.Internal;

public class OutofProcessSentryCollector : IIdeaSentryCollector, IDisposable
{
    private OutOfProcessSentryData sentryData;
    private Func<Dictionary<string, string>> getTagsBeforeSend;
    private IOutOfProcessSentryProcessRunner outOfProcessSentryProcessRunner;

    public OutofProcessSentryCollector(IOutOfProcessSentryProcessRunner outOfProcessSentryProcessRunner)
    {
        sentryData = new OutOfProcessSentryData();
        this.outOfProcessSentryProcessRunner = outOfProcessSentryProcessRunner;
    }

    public void AddBreadcrumb(string message, string category, LogLevel level, ISystemClock clock = null)
    {
        sentryData.Breadcrumbs.Enqueue(new BreadcrumbsData(clock?.GetUtcNow() ?? DateTimeOffset.Now, message, category, level));
        // Count is checked after the add, so the 101st breadcrumb brings Count to 101, the oldest
        // one is dequeued, and the newest 100 remain.
        if (sentryData.Breadcrumbs.Count > 100)
        {
            sentryData.Breadcrumbs.Dequeue();
        }
    }

    public SentryId CaptureException(Exception exception, LogLevel level, Action<IIdeaAttachmentAppender> appendAttachments)
    {
        // Each capture sends only its own exception or message.
        sentryData.Exception = new ExceptionData(exception, level);
        sentryData.Message = null;
        // Without a callback from Init, EventTags keeps whatever an earlier capture stored.
        if (getTagsBeforeSend != null)
        {
            sentryData.EventTags = getTagsBeforeSend();
        }

        RunOutOfProcessSentry();

        // The runner's result is not used, so callers always get SentryId.Empty, even when the
        // report is sent.
        return SentryId.Empty;
    }

    public SentryId CaptureMessage(string message, LogLevel level, Action<IIdeaAttachmentAppender> appendAttachments)
    {
        sentryData.Message = new MessageData(message, level);
        sentryData.Exception = null;
        if (getTagsBeforeSend != null)
        {
            sentryData.EventTags = getTagsBeforeSend();
        }

        RunOutOfProcessSentry();

        return SentryId.Empty;
    }

    public void SetScopeTags(string userId, Dictionary<string, string> scopeTags)
    {
        sentryData.UserId = userId != null ? userId : null;
        sentryData.ScopeTags = scopeTags;
    }

    public void Init(string sentryDsn, Func<Dictionary<string, string>> getTagsBeforeSend, string environment, IIdeaDiagnosticsSettings ideaDiagnosticsSettings)
    {
        sentryData.SentryDsn = sentryDsn;
        sentryData.Environment = environment;
        this.getTagsBeforeSend = getTagsBeforeSend;
    }

    private void RunOutOfProcessSentry()
    {
        // The executable path is built from this assembly's own folder, so
        // PrideZa.Diagnostics.OoPSentry.exe must sit beside the DLL.
        string location = Assembly.GetExecutingAssembly().Location;
        string directoryName = Path.GetDirectoryName(location);
        string fileName = Path.Combine(directoryName, "PrideZa.Diagnostics.OoPSentry.exe");
        try
        {
            // The data is serialized at the moment of the call, so it carries the breadcrumbs and
            // tags held right now.
            outOfProcessSentryProcessRunner.RunOutOfProcessSentry(fileName, "--report-to-sentry", sentryData.SerializeToJson());
        }
        catch (Exception ex)
        {
            // Any runner failure is wrapped with the executable path in its message, and the
            // original error is kept as InnerException.
            throw new Exception("Starting of the process from file \"" + fileName + "\" failed.", ex);
        }
    }

    protected virtual void Dispose(bool disposing)
    {
        sentryData = null;
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }
}
