/*
 * Tests the diagnostics layer by starting it with IdeaDiagnostics.Init, logging through named
 * loggers, and then checking what reached a log file, the console and the HTTP endpoints that a
 * LoopbackServer stands in for. Each Init is scoped by a using block, and the outputs are read
 * only after that block ends, so every check depends on disposal having written or sent
 * everything. The crash reporter executable is driven directly through its standard input and
 * output. Helper processes started through Program.Start check state that is shared between
 * processes. Smaller tests call the settings converter, telemetry storage, exception aggregator
 * and container registrations directly.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Extensions.DependencyInjection;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.Core;
using PrideZa.Diagnostics.Internal;
using PrideZa.Diagnostics.UserEvents;
using PrideZa.IoC;
using Sentry;
using Xunit;

namespace VeltaLio.Tests
{
	/// <summary>
	/// Diagnostics (002) and the out-of-process crash reporter (009). One class, as the diagnostics
	/// are one per process; the plug-in's tests, whose SAF conversion logs to them, do not run beside these.
	/// </summary>
	[Collection("Diagnostics")]
	public class DiagnosticsTests
	{
		/// <summary>
		/// Takes HTTP posts on a free loopback port and keeps their paths and bodies.
		/// </summary>
		private sealed class LoopbackServer : IDisposable
		{
			/// <summary>
			/// The listener serves only the one prefix added in the constructor, and Dispose closes
			/// it, which also ends the accept loop.
			/// </summary>
			private readonly HttpListener listener = new HttpListener();
			/// <summary>
			/// Callbacks fill this list on pool threads while the test thread reads it, so every
			/// access, here and in Bodies, locks on the list itself.
			/// </summary>
			public readonly List<(string Path, string Body)> Requests = new List<(string, string)>();

			public LoopbackServer()
			{
				// Binds to loopback on a port found free just before, so each test can run its own
				// server. The trailing slash is required for an HttpListener prefix.
				Url = "http://127.0.0.1:" + ConnectionApiTests.FreePort() + "/";
				listener.Prefixes.Add(Url);
				listener.Start();
				// Starts the asynchronous accept loop, in which each OnContext call arms the next
				// accept.
				listener.BeginGetContext(OnContext, null);
			}

			public string Url { get; }

			public string SentryDsn => Url.Replace("http://", "http://key@") + "1";

			private void OnContext(IAsyncResult result)
			{
				HttpListenerContext context;
				try
				{
					context = listener.EndGetContext(result);
					// Re-arms before handling this request, so further posts are accepted while
					// this body is still being read.
					listener.BeginGetContext(OnContext, null);
				}
				catch (Exception)
				{
					// Once Dispose has closed the listener, EndGetContext or BeginGetContext
					// throws. Returning here ends the loop instead of letting the exception escape
					// on a pool thread.
					return;
				}

				Stream body = context.Request.InputStream;
				// Compressed bodies are unpacked so that tests can search plain text.
				if (context.Request.Headers["Content-Encoding"] == "gzip")
					body = new GZipStream(body, CompressionMode.Decompress);
				string text = new StreamReader(body).ReadToEnd();
				lock (Requests)
					Requests.Add((context.Request.Url.AbsolutePath, text));
				// Every post gets the same empty JSON object in reply, whatever its path.
				byte[] answer = Encoding.UTF8.GetBytes("{}");
				context.Response.OutputStream.Write(answer, 0, answer.Length);
				context.Response.Close();
			}

			/// <summary>
			/// Matches by path suffix and returns an array copied under the lock, so the caller can
			/// enumerate it while posts keep arriving.
			/// </summary>
			public string[] Bodies(string path)
			{
				lock (Requests)
					return Requests.Where(r => r.Path.EndsWith(path)).Select(r => r.Body).ToArray();
			}

			public void Dispose() => listener.Close();
		}

		private static string NewTempDirectory()
		{
			// A fresh GUID-named folder keeps each test's logs and caches apart. The folders are
			// not removed afterwards.
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(path);
			return path;
		}

		/// <summary>Starts 009 from beside PrideZa.Diagnostics.dll, as the out-of-process collector does.</summary>
		private static (string Output, int ExitCode) RunOoPSentry(string stdin, params string[] args)
		{
			// Resolved from the folder of the loaded diagnostics assembly, so the executable must
			// sit beside that assembly in the test output.
			string exe = Path.Combine(Path.GetDirectoryName(typeof(IdeaDiagnostics).Assembly.Location), "PrideZa.Diagnostics.OoPSentry.exe");
			// Arguments are joined with spaces and without quotes, so an empty argument gives an
			// empty command line; the first refusal case relies on that.
			var info = new ProcessStartInfo(exe, string.Join(" ", args)) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
			using (var process = Process.Start(info))
			{
				try
				{
					process.StandardInput.Write(stdin);
					process.StandardInput.Close();
				}
				catch (IOException)
				{
					// 009 ends on a wrong argument before it reads its input.
				}
				// Standard output is read to the end before waiting, because a child blocked on a
				// full output pipe would never exit.
				string output = process.StandardOutput.ReadToEnd();
				// Allows one minute, so a hang fails the test instead of stalling it.
				Assert.True(process.WaitForExit(60000));
				// Line ends are normalised to "\n" so the expected text can be written the same
				// way on any platform.
				return (output.Replace("\r\n", "\n"), process.ExitCode);
			}
		}

		[Fact]
		public void OoPSentryMockPrintsWhatItWouldSend()
		{
			// The report is shaped as the collector writes it to standard input. Its two
			// breadcrumbs carry a +02:00 offset, and one gives its level as a number while the
			// other gives it as a name.
			string report = "{\"SentryDsn\":\"http://key@127.0.0.1:9/1\",\"Environment\":\"beta\",\"UserId\":\"u1\",\"ScopeTags\":{\"s\":\"x\"},\"EventTags\":{\"t\":\"v\"},"
				+ "\"Breadcrumbs\":[{\"Timestamp\":\"2024-05-01T10:00:00+02:00\",\"Message\":\"first\",\"Category\":\"c\",\"Level\":1},"
				+ "{\"Timestamp\":\"2024-05-01T10:00:01+02:00\",\"Message\":\"second\",\"Category\":\"c\",\"Level\":\"Warning\"}],"
				+ "\"Exception\":{\"Message\":\"boom\",\"StackTrace\":\"at X\",\"Source\":\"s\",\"HResult\":5,\"Level\":4},\"Message\":null}";

			// The mock flag makes the executable print each call it would make to Sentry instead
			// of sending it, so no server is needed here.
			var (output, exitCode) = RunOoPSentry(report, "--mock-sentry-to-console");

			Assert.Equal(0, exitCode);
			// EndsWith ignores anything printed before configuration starts. Breadcrumb times come
			// out in UTC, so 10:00:00+02:00 prints as 08:00:00+00:00. The exception is captured
			// under the type ReconstructedException and keeps the reported message, and the event
			// tags are printed after the capture.
			Assert.EndsWith("Configuring mocked Sentry collector...\n"
				+ "Init: DSN = \"http://key@127.0.0.1:9/1\".\n"
				+ "Init: Environment = \"beta\".\n"
				+ "User id = \"u1\".\n"
				+ "Scope tags = [\"s\" = \"x\"].\n"
				+ "AddBreadCrumb: message = \"first\", category = \"c\", level = Debug, time = 2024-05-01T08:00:00.0000000+00:00.\n"
				+ "AddBreadCrumb: message = \"second\", category = \"c\", level = Warning, time = 2024-05-01T08:00:01.0000000+00:00.\n"
				+ "CaptureException: message = \"boom\", type = \"PrideZa.Diagnostics.Internal.ReconstructedException\", level = Error.\n"
				+ "Event tags: [\"t\" = \"v\"].\n", output);
		}

		/// <summary>
		/// The three refusals are: no argument at all, an unknown argument, and a report without
		/// SentryDsn. Each must exit with 1 and follow its message with a diagnostics section.
		/// </summary>
		[Theory]
		[InlineData("", "{\"SentryDsn\":\"d\"}", "Error Expecting 1 command line argument.")]
		[InlineData("--send", "{\"SentryDsn\":\"d\"}", "Error Unsupported command line argument \"--send\".")]
		[InlineData("--mock-sentry-to-console", "{\"Environment\":\"beta\"}", "Error Received data don't contain Sentry DSN.")]
		public void OoPSentryRefusesWrongArgumentsAndReportsWithoutDsn(string argument, string report, string error)
		{
			var (output, exitCode) = RunOoPSentry(report, argument);

			Assert.Equal(1, exitCode);
			// The error and the next line are joined with "\n" because RunOoPSentry has already
			// normalised line ends.
			Assert.Contains(error + "\nError diagnostics:", output);
		}

		[Fact]
		public void NamedLoggerWritesToFileConsoleAndSeqWithContextProperties()
		{
			// Fetched before Init, as static fields do.
			IIdeaLogger logger = IdeaDiagnostics.GetLogger("tests.logging");
			// LoggerLogLevels gives this name Warning, so its Information call is dropped and
			// IsInformationEnabled reports false.
			IIdeaLogger quiet = IdeaDiagnostics.GetLogger("tests.logging.quiet");
			string directory = NewTempDirectory();
			var console = new StringWriter();
			// The real console writer is saved so that the finally block restores it even if Init
			// or logging throws; otherwise later tests would write into this StringWriter.
			TextWriter stdout = Console.Out;
			using (var seq = new LoopbackServer())
			{
				var settings = new IdeaDiagnosticsSettings { LogDirectoryPath = directory, SeqServerUrl = seq.Url };
				settings.LoggerLogLevels["tests.logging.quiet"] = LogLevel.Warning;
				Console.SetOut(console);
				try
				{
					// The three scopes close innermost first: the operation scope, then the
					// property scope, then Init. The file and the server are examined only after
					// all three are disposed.
					using (IdeaDiagnostics.Init("test.log", logToConsole: true, ideaDiagnosticsSettings: settings))
					using (logger.PushProperty("ProjectId", 42))
					using (logger.PushOperation("Saving"))
					{
						logger.LogInformation("Saved {Count} items", 3);
						quiet.LogInformation("Not written");
						Assert.False(quiet.IsInformationEnabled);
					}
				}
				finally
				{
					Console.SetOut(stdout);
				}

				string file = File.ReadAllText(Path.Combine(directory, "test.log"));
				Assert.Contains("[INF] tests.logging: Saved 3 items", file);
				// The pushed property and the operation scope appear in the file as JSON fields,
				// with the number kept unquoted.
				Assert.Contains("\"ProjectId\":42", file);
				Assert.Contains("\"Operation\":\"Saving\"", file);
				Assert.DoesNotContain("Not written", file);
				Assert.Contains("Saved", console.ToString());
				// The raw-events endpoint must receive the unrendered message template,
				// placeholder included, together with the pushed property.
				Assert.Contains(seq.Bodies("/api/events/raw"), body => body.Contains("Saved {Count} items") && body.Contains("\"ProjectId\":42"));
			}
		}

		[Fact]
		public void LogLevelNamesAndLoggerNamePrefixesGiveTheLevel()
		{
			// Level names are matched regardless of case and map onto differently named levels:
			// "Verbose" gives Trace and "FATAL" gives Critical. An unknown name throws
			// ArgumentException.
			Assert.Equal(LogLevel.Trace, IdeaDignosticsSettingsConverter.GetLogLevelFromString("Verbose"));
			Assert.Equal(LogLevel.Critical, IdeaDignosticsSettingsConverter.GetLogLevelFromString("FATAL"));
			Assert.Throws<ArgumentException>(() => IdeaDignosticsSettingsConverter.GetLogLevelFromString("loud"));

			var levels = new Dictionary<string, LogLevel> { ["a"] = LogLevel.Error, ["a.b"] = LogLevel.Debug };
			// The longest prefix wins, and prefixes match only at dot boundaries. "a.b.c" takes
			// "a.b" (Debug) over "a"; "a.x" falls back to "a" (Error); "ab" matches neither entry,
			// because "a" is not followed by a dot, so it gets the Information default.
			Assert.Equal(LogLevel.Debug, IdeaDignosticsSettingsConverter.GetRequiredLogLevelByLoggerName("a.b.c", levels, LogLevel.Information));
			Assert.Equal(LogLevel.Error, IdeaDignosticsSettingsConverter.GetRequiredLogLevelByLoggerName("a.x", levels, LogLevel.Information));
			Assert.Equal(LogLevel.Information, IdeaDignosticsSettingsConverter.GetRequiredLogLevelByLoggerName("ab", levels, LogLevel.Information));
		}

		[Fact]
		public void ErrorIsReportedToTheCrashCollectorInProcess()
		{
			using (var sentry = new LoopbackServer())
			{
				SentryId id;
				// Gives the in-process client its own empty cache folder.
				using (IdeaDiagnostics.Init(sentryDsn: sentry.SentryDsn, ideaDiagnosticsSettings: new IdeaDiagnosticsSettings { SentryCachePath = NewTempDirectory() }))
				{
					// LogError returns the id of the captured event. An envelope posted to the
					// server must carry both that id and the exception message.
					id = IdeaDiagnostics.GetLogger("tests.crash").LogError("Saving failed", new InvalidOperationException("disk full"));
				}

				Assert.NotEqual(SentryId.Empty, id);
				Assert.Contains(sentry.Bodies("/api/1/envelope/"), body => body.Contains(id.ToString()) && body.Contains("disk full"));
			}
		}

		[Fact]
		public void MessageAndLaterExceptionAreReportedOutOfProcess()
		{
			using (var sentry = new LoopbackServer())
			{
				DateTimeOffset opened;
				// This time the events must leave through the separate reporter executable, which
				// posts to the same loopback server.
				using (IdeaDiagnostics.Init(sentryDsn: sentry.SentryDsn, outOfProccess: true))
				{
					IIdeaLogger logger = IdeaDiagnostics.GetLogger("tests.oop");
					// Information is expected to become a breadcrumb only, while the warning and
					// the error each produce an event, so exactly two event envelopes are
					// expected.
					logger.LogInformation("Opening project");
					// Taken after the first call was logged, so the time recorded on that
					// breadcrumb cannot be later than this.
					opened = DateTimeOffset.UtcNow;
					logger.LogWarning("Slow save");
					logger.LogError("Saving failed", new InvalidOperationException("disk full"));
				}

				// Envelopes can carry other item types, so only bodies holding an event item are
				// counted.
				string[] events = sentry.Bodies("/api/1/envelope/").Where(body => body.Contains("\"type\":\"event\"")).ToArray();
				Assert.Equal(2, events.Length);
				Assert.Contains(events, body => body.Contains("Slow save") && body.Contains("\"level\":\"warning\""));
				// The error event must carry the earlier Information message as a breadcrumb, but
				// not the warning's text as a quoted JSON string.
				Assert.Contains(events, body => body.Contains("disk full") && body.Contains("Opening project") && !body.Contains("Slow save\""));
				// The breadcrumb keeps the time it was logged at, before 009 was started.
				string breadcrumbTime = Regex.Match(events[0], "\"timestamp\":\"([^\"]+)\",\"message\":\"Opening project\"").Groups[1].Value;
				// Parsed with the invariant culture; the regex takes the timestamp field that
				// directly precedes the breadcrumb message in the first event body.
				Assert.True(DateTimeOffset.Parse(breadcrumbTime, CultureInfo.InvariantCulture) <= opened, breadcrumbTime);
			}
		}

		[Fact]
		public void UserEventsAndScreenViewsGoToAnalytics()
		{
			using (var analytics = new LoopbackServer())
			{
				// Both endpoints point at the one server, so hits arrive whichever endpoint the
				// environment selects.
				var settings = new IdeaDiagnosticsSettings { ProductionGAEndPointUri = analytics.Url + "collect", TestingGAEndPointUri = analytics.Url + "collect" };
				using (IdeaDiagnostics.Init(logToGoogleAnalytics: true, applicationName: "VeltaLio", ideaDiagnosticsSettings: settings))
				{
					IIdeaLogger logger = IdeaDiagnostics.GetLogger("tests.analytics");
					// Sends one event hit. Its category, action and value come from the event
					// object, and the "Connections" label is expected back in the cd field.
					logger.LogEventInformation(new GrasshopperCalculationRunEvent(3), "Connections");
					logger.LogScreenViewInformation("Main");
					using (logger.LogModalDialogScreenViewInformation("Settings"))
					{
					}
				}

				// Each body is read as form data: split on '&', then each pair on '=', with values
				// URL-decoded into a map keyed by parameter name.
				List<Dictionary<string, string>> hits = analytics.Bodies("/collect")
					.Select(body => body.Split('&').Select(p => p.Split('=')).ToDictionary(p => p[0], p => WebUtility.UrlDecode(p[1])))
					.ToList();
				// Exactly one hit must have t equal to "event"; the screen views are told apart by
				// the same field.
				Dictionary<string, string> calculation = Assert.Single(hits, hit => hit["t"] == "event");
				Assert.Equal("Calculation", calculation["ec"]);
				Assert.Equal("Grasshopper calculation run.", calculation["ea"]);
				Assert.Equal("3", calculation["ev"]);
				Assert.Equal("Connections", calculation["cd"]);
				Assert.Equal("VeltaLio", calculation["an"]);
				Assert.False(string.IsNullOrEmpty(calculation["cid"]));
				// Sorting first makes the check independent of the order in which the hits
				// arrived. "Main" is expected twice and "Settings" once.
				Assert.Equal(new[] { "Main", "Main", "Settings" }, hits.Where(hit => hit["t"] == "screenview").Select(hit => hit["cd"]).OrderBy(s => s));
			}
		}

		/// <summary>
		/// Implements the public event interface with fixed values; the analytics hit must echo the
		/// category, the label and the value 2.
		/// </summary>
		private sealed class PublicEvent : PrideZa.Public.IIdeaUserEvent
		{
			public string EventCategory => "Grasshopper";
			public string EventName => "gh_export";
			public string EventAction => "Model exported.";
			public string EventLabel => "xml";
			public int EventValue => 2;
		}

		[Fact]
		public void PluginLoggerPassesLevelsAndPublicEventsToDiagnostics()
		{
			string directory = NewTempDirectory();
			using (var analytics = new LoopbackServer())
			{
				// Trace as the default level lets all five plug-in log calls reach the file.
				var settings = new IdeaDiagnosticsSettings { LogDirectoryPath = directory, DefaultLogLevel = LogLevel.Trace, ProductionGAEndPointUri = analytics.Url + "collect", TestingGAEndPointUri = analytics.Url + "collect" };
				using (IdeaDiagnostics.Init("plugin.log", logToGoogleAnalytics: true, ideaDiagnosticsSettings: settings))
				{
					// The adapter is fetched by logger name after Init has run.
					PrideZa.Plugin.IPluginLogger logger = PrideZa.Diagnostics.PluginAdapter.PluginLogger.GetPluginLogger("tests.plugin");
					logger.LogTrace("t");
					logger.LogDebug("d");
					logger.LogInformation("i");
					logger.LogWarning("w");
					logger.LogError("e", new InvalidOperationException("broken"));
					logger.LogEventInformation(new PublicEvent(), "Export");
				}

				string file = File.ReadAllText(Path.Combine(directory, "plugin.log"));
				// Each level must appear with its short tag, trace shown as VRB, and the error's
				// exception type and message must be written as well.
				foreach (string line in new[] { "[VRB] tests.plugin: t", "[DBG] tests.plugin: d", "[INF] tests.plugin: i", "[WRN] tests.plugin: w", "[ERR] tests.plugin: e", "InvalidOperationException: broken" })
				{
					Assert.Contains(line, file);
				}
				// The event must produce the only analytics hit; none of the plain log calls may
				// add another.
				string hit = Assert.Single(analytics.Bodies("/collect"));
				Assert.Contains("ec=Grasshopper", hit);
				Assert.Contains("el=xml", hit);
				Assert.Contains("ev=2", hit);
			}
			// The constructor rejects null and names the parameter ideaLogger in the exception.
			Assert.Throws<ArgumentNullException>("ideaLogger", () => new PrideZa.Diagnostics.PluginAdapter.PluginLogger(null));
		}

		[Fact]
		public void OperationIsTimedAsPerformanceTransaction()
		{
			string directory = NewTempDirectory();
			var settings = new IdeaDiagnosticsSettings { LogDirectoryPath = directory, DefaultLogLevel = LogLevel.Debug };
			using (IdeaDiagnostics.Init("performance.log", ideaDiagnosticsSettings: settings))
			{
				IIdeaLogger logger = IdeaDiagnostics.GetLogger("tests.performance");
				// The delegate runs inside a named transaction, and its result, 7 here, is passed
				// back. The mode tag is attached by transaction name from inside the delegate.
				int result = logger.WithPerformanceTransaction("tests-save", transaction =>
				{
					IdeaDiagnostics.AddPerformanceTransactionModeTag("tests-save", "fast");
					return 7;
				});
				Assert.Equal(7, result);

				// Because the transaction is cancelled by name inside its scope, disposal must log
				// it as canceled rather than completed.
				using (logger.StartPerformanceTransaction("tests-load"))
				{
					IdeaDiagnostics.CancelPerformanceTransaction("tests-load");
				}
			}

			string log = File.ReadAllText(Path.Combine(directory, "performance.log"));
			// Mode tags are listed in brackets, and the brackets stay empty when no tag was added.
			Assert.Contains("Performance measurement transaction tests-save with mode tags [fast] completed in", log);
			Assert.Contains("Performance measurement transaction tests-load with mode tags [] was canceled after", log);
			Assert.DoesNotContain("tests-load with mode tags [] completed", log);
		}

		[Fact]
		public void SessionIdIsSharedBetweenProcesses()
		{
			string directory = NewTempDirectory();
			// Two separate processes run one after the other on the same directory, and each
			// prints its session id.
			string[] ids = Enumerable.Range(0, 2).Select(_ =>
			{
				Process process = Program.Start("session", directory);
				Assert.True(process.WaitForExit(20000));
				return process.StandardOutput.ReadToEnd().Trim();
			}).ToArray();

			// The first output must parse as a GUID and the second must equal it, so the second
			// process obtains the id the first one used.
			Assert.True(Guid.TryParse(ids[0], out _));
			Assert.Equal(ids[0], ids[1]);
		}

		[Theory]
		[InlineData("beta", false, true, false)]
		[InlineData("internal-testing", false, false, true)]
		[InlineData("staging", true, false, false)]
		public void EnvironmentTypeComesFromTheEnvironmentVariable(string value, bool production, bool beta, bool devOrInternalTesting)
		{
			// Environment variables are process-wide, so the finally block clears this one to keep
			// it away from other tests.
			Environment.SetEnvironmentVariable(Constants.IdeaEnvironmentTypeVariable, value);
			try
			{
				// Init is called without arguments, so the environment type comes only from the
				// variable.
				using (IdeaDiagnostics.Init())
				{
					Assert.Equal(production, IdeaDiagnostics.RunningInProductionEnvironment());
					Assert.Equal(beta, IdeaDiagnostics.RunningInBetaEnvironment());
					Assert.Equal(devOrInternalTesting, IdeaDiagnostics.RunningInDevOrInternalTestingEnvironment());
					// None of the three values counts as a dev-or-testing environment, even
					// "internal-testing", which does pass the dev-or-internal-testing check.
					Assert.False(IdeaDiagnostics.RunningInDevOrTestingEnvironment());
				}
			}
			finally
			{
				Environment.SetEnvironmentVariable(Constants.IdeaEnvironmentTypeVariable, null);
			}
		}

		[Fact]
		public void TelemetryIsKeptPerProjectItem()
		{
			string path = Path.Combine(NewTempDirectory(), ProjItemsTelemetryStorage.TelemetryFileName);
			// The provider ties this storage to a single file path.
			var storage = new ProjItemsTelemetryStorage(new TelemetryFileStreamProvider(path));
			var record = new ItemTelemetryRecord();
			record.Attributes.Id = "item-1";
			record.Attributes.Type = ProjectType.Connection;
			record.Attributes.DesignCode = "AISC-TITLE with a long name";
			record.Events.Add(new ItemTelemetryEvent { EventType = ProjectFunnelConversionEventType.Created, Timestamp = new DateTime(2024, 1, 2) });
			// Records are stored by Attributes.Id. Setting the same record again replaces the
			// entry, so one record with the last design code remains.
			storage.Set(record);
			record.Attributes.DesignCode = "EN";
			storage.Set(record);

			// A second storage over the same file shows that the data was written to the file and
			// not only held in memory.
			var reread = new ProjItemsTelemetryStorage(new TelemetryFileStreamProvider(path));
			ItemTelemetryRecord stored = reread.Get("item-1");
			Assert.Equal("EN", stored.Attributes.DesignCode);
			Assert.Equal(ProjectFunnelConversionEventType.Created, Assert.Single(stored.Events).EventType);
			// An id that was never stored gives null.
			Assert.Null(reread.Get("item-2"));
			// The enum is written by name, not by number.
			Assert.Contains("\"Type\":\"Connection\"", File.ReadAllText(path));
		}

		[Fact]
		public void ExceptionsAreRoutedThroughTheFirstHandlerThatDealsWithThem()
		{
			var aggregator = new ExceptionAggregator();
			var exception = new InvalidOperationException();
			// With no handler registered, the result is Rethrow.
			Assert.Equal(ExceptionHandler.HandlingResult.Rethrow, aggregator.HandleException(exception, "import"));

			// A handler that returns NotHandled passes the exception on to the other registered
			// handlers.
			using (aggregator.RegisterExceptionHandler((ex, source) => ExceptionHandler.HandlingResult.NotHandled))
			{
				// The second argument filters on the source, so this handler applies to "import"
				// only and "export" falls through to Rethrow.
				IDisposable registration = aggregator.RegisterExceptionHandler((ex, source) => ExceptionHandler.HandlingResult.Handled, source => source == "import");
				Assert.Equal(ExceptionHandler.HandlingResult.Handled, aggregator.HandleException(exception, "import"));
				Assert.Equal(ExceptionHandler.HandlingResult.Rethrow, aggregator.HandleException(exception, "export"));

				// Disposing the registration removes only that handler; the outer NotHandled
				// handler stays until its own using block ends.
				registration.Dispose();
				Assert.Equal(ExceptionHandler.HandlingResult.Rethrow, aggregator.HandleException(exception, "import"));
			}
		}

		[Fact]
		public void DiagnosticsServicesRegisterInMicrosoftDependencyInjectionAndUnity()
		{
			using (ServiceProvider provider = new ServiceCollection().AddDiagnosticsServices().BuildServiceProvider())
			{
				var environment = provider.GetRequiredService<IIdeaEnvironmentTypeProvider>();
				// Two resolutions return the same instance, so the provider is registered as a
				// singleton.
				Assert.Same(environment, provider.GetRequiredService<IIdeaEnvironmentTypeProvider>());
				Assert.IsType<SessionIdProvider>(provider.GetRequiredService<ISessionIdProvider>());
			}

			using (var container = new IdeaContainer())
			{
				// AddIdeaDiagnostics returns the container itself, which allows chaining.
				Assert.Same(container, container.AddIdeaDiagnostics());
				// Once the services are added, configuring by that extension type must return an
				// object.
				Assert.NotNull(container.Configure(typeof(Unity.Diagnostic)));
			}
		}
	}
}
