/*
 * Picks a real or console-dumping collector from the single command-line argument, then reads all
 * of standard input as one JSON report and requires a DSN in it. It then initializes the
 * collector with the report's tags and user, replays the breadcrumbs in order, each at its recorded
 * time, and captures either the message or the exception.
 * Any exception thrown along the way is caught in Main, printed with its type and stack trace, and
 * turns into exit code 1.
 */
using PrideZa.Diagnostics.Internal;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace PrideZa.Diagnostics.OoPSentry;

internal class Program
{
    static void Main(string[] args)
    {
        try
        {
            Console.WriteLine("PrideZa.Diagnostics.OoPSentry version " + Assembly.GetExecutingAssembly().GetName().Version);

            IIdeaSentryCollector? sentryCollector = null;

            Console.WriteLine("Parsing command line...");
            // Exactly one argument is accepted, so zero or two arguments fail before standard
            // input is read at all.
            if (args.Length != 1)
            {
                throw new Exception("Expecting 1 command line argument.");
            }
            else if (args[0] == "--report-to-sentry")
            {

                Console.WriteLine("Configuring Sentry collector...");
                sentryCollector = new InProcessSentryCollector(new IdeaWindowsInformationGetter(), new LicenseIdGetter(), null);
            }
            else if (args[0] == "--mock-sentry-to-console")
            {
                Console.WriteLine("Configuring mocked Sentry collector...");
                sentryCollector = new ConsoleDumpingSentryCollectorMock();
            }
            else
            {
                throw new Exception("Unsupported command line argument \"" + args[0] + "\".");
            }

            // ReadToEnd blocks until the writing side closes standard input, so the caller must
            // close the pipe after writing the report.
            OutOfProcessSentryData outOfProcessSentryData = OutOfProcessSentryData.DeserializeFromJson(Console.In.ReadToEnd());
            if (string.IsNullOrEmpty(outOfProcessSentryData.SentryDsn))
            {
                throw new Exception("Received data don't contain Sentry DSN.");
            }

            // Init must run before any breadcrumb or capture call; the event tags and the user
            // with the scope tags of the reporting process go with the event.
            sentryCollector.Init(outOfProcessSentryData.SentryDsn, () => outOfProcessSentryData.EventTags ?? new Dictionary<string, string>(), outOfProcessSentryData.Environment, new IdeaDiagnosticsSettings());
            if (outOfProcessSentryData.ScopeTags != null)
            {
                sentryCollector.SetScopeTags(outOfProcessSentryData.UserId, outOfProcessSentryData.ScopeTags);
            }

            foreach (BreadcrumbsData breadCrumb in outOfProcessSentryData.Breadcrumbs)
            {
                sentryCollector.AddBreadcrumb(breadCrumb.Message, breadCrumb.Category, breadCrumb.Level, breadCrumb.GetTimestampClock());
            }

            // The message takes precedence: if both are present only the message is captured, and
            // if neither is present only the breadcrumbs are added.
            if (outOfProcessSentryData.Message != null)
            {
                sentryCollector.CaptureMessage(outOfProcessSentryData.Message.Message, outOfProcessSentryData.Message.Level);
            }
            else if (outOfProcessSentryData.Exception!= null)
            {
                sentryCollector.CaptureException(outOfProcessSentryData.Exception.GetException(), outOfProcessSentryData.Exception.Level);
            }

            // Sends what is still queued before the process ends.
            (sentryCollector as IDisposable)?.Dispose();
        }
        catch (Exception e)
        {
            Console.WriteLine("Error " + e.Message + "\nError diagnostics:\ntype \"" + e.GetType() + "\"\n" + e.StackTrace);
            // Setting ExitCode instead of rethrowing lets the error text above be printed and the
            // process end normally with code 1.
            Environment.ExitCode = 1;
        }
    }
}
