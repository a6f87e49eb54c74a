/*
 * Stands in for the real collector by writing each call's arguments to the console instead of
 * sending anything. Init stores the tags callback, and both capture methods call it at capture
 * time to print event tags, printing an empty list when no callback was given. Captures always
 * return SentryId.Empty, attachment callbacks are ignored, and disposing releases nothing.
 */
using PrideZa.Diagnostics.Core;
using PrideZa.Diagnostics.Internal;
using Sentry;
using Sentry.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.Diagnostics.OoPSentry;

/// <summary>
/// Dumps to console received data.
/// </summary>
internal class ConsoleDumpingSentryCollectorMock : IIdeaSentryCollector, IDisposable
{
    /// <summary>
    /// Get scope tags function.
    /// </summary>
    private Func<Dictionary<string, string>>? getTagsBeforeSend;

    /// <inheritdoc/>
    public void AddBreadcrumb(string message, string category, LogLevel level, ISystemClock? clock = null)
    {
        Console.WriteLine("AddBreadCrumb: message = \"" + message + "\", category = \"" + category + "\", level = " + level + ", time = " + clock?.GetUtcNow().ToString("o") + ".");
    }

    /// <inheritdoc/>
    public SentryId CaptureException(Exception exception, LogLevel level, Action<IIdeaAttachmentAppender>? appendAttachments = null)
    {
        Console.WriteLine("CaptureException: message = \"" + exception.Message + "\", type = \"" + exception.GetType() + "\", level = " + level + ".");

        Dictionary<string, string> eventTags;

        // The callback runs on every capture, so the printed tags reflect its state at that
        // moment; it is null when Init received none or Init has not been called.
        if (getTagsBeforeSend != null)
        {
            eventTags = getTagsBeforeSend();
        }
        else
        {
            eventTags = new Dictionary<string, string>();
        }

        // For tags {"a": "1", "b": "2"} this prints Event tags: ["a" = "1";"b" = "2"]. in the
        // dictionary's enumeration order; an empty dictionary prints Event tags: [].
        Console.WriteLine("Event tags: [" + string.Join(";", eventTags.Select<KeyValuePair<string, string>, string>(x => "\"" + x.Key + "\" = \"" + x.Value + "\"").ToArray()) + "].");

        // Nothing is sent, so no real event id exists to return.
        return SentryId.Empty;
    }

    /// <inheritdoc/>
    public SentryId CaptureMessage(string message, LogLevel level, Action<IIdeaAttachmentAppender>? appendAttachments = null)
    {
        Console.WriteLine("CaptureMessage: message = \"" + message + "\", level = " + level + ".");

        Dictionary<string, string> eventTags;

        if (getTagsBeforeSend != null)
        {
            eventTags = getTagsBeforeSend();
        }
        else
        {
            eventTags = new Dictionary<string, string>();
        }

        // Same format as in CaptureException, e.g. a single tag "k" = "v" prints Event tags: ["k"
        // = "v"].
        Console.WriteLine("Event tags: [" + string.Join(";", eventTags.Select<KeyValuePair<string, string>, string>(x => "\"" + x.Key + "\" = \"" + x.Value + "\"").ToArray()) + "].");

        return SentryId.Empty;
    }

    /// <inheritdoc/>
    public void SetScopeTags(string userId, Dictionary<string, string> scopeTags)
    {
        Console.WriteLine("User id = \"" + userId + "\".");
        // A null scopeTags makes Select throw ArgumentNullException, while an empty one prints
        // Scope tags = [].
        Console.WriteLine("Scope tags = [" + string.Join(";", scopeTags.Select<KeyValuePair<string, string>, string>(x => "\"" + x.Key + "\" = \"" + x.Value + "\"").ToArray()) + "].");
    }

    /// <inheritdoc/>
    public void Init(string sentryDsn, Func<Dictionary<string, string>>? getTagsBeforeSend, string environment, IIdeaDiagnosticsSettings ideaDiagnosticsSettings)
    {
        Console.WriteLine("Init: DSN = \"" + sentryDsn + "\".");
        Console.WriteLine("Init: Environment = \"" + environment + "\".");
        // Each Init call replaces the stored callback, including with null.
        this.getTagsBeforeSend = getTagsBeforeSend;
    }

    /// <inheritdoc/>
    protected virtual void Dispose(bool disposing)
    {
    }

    /// <inheritdoc/>
    public void Dispose()
    {
        // There are no resources to release; this only follows the standard dispose pattern.
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }
}
