/*
 * Adds a Serilog sink that posts batched events to a Seq server and caps each HTTP request with a
 * timeout. IdeaSeq fills unset options from the class defaults. It builds a TimeoutHandler over
 * the caller's inner handler, or over a new HttpClientHandler, and passes it to the Seq sink with
 * no buffer file.
 */
using PrideZa.Diagnostics.Internal;
using Serilog;
using Serilog.Configuration;
using Serilog.Events;
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.Diagnostics.Extensions
{
	public static class SeqSinkExtensions
	{
		/// <summary>
		/// Values from https://github.com/serilog/serilog-sinks-seq
		/// </summary>
		public static readonly TimeSpan DefaultPeriod = TimeSpan.FromSeconds(2);
		public static readonly TimeSpan DefaultHttpRequestTimeout = TimeSpan.FromSeconds(30);
		public const int DefaultBatchPostingLimit = 200;
		public const long DefaultEventBodyLimitBytes = 256 * 1024;
		public const int DefaultQueueSizeLimit = 10000;

		/// <summary>
		/// Gives each request its own deadline: a linked token source cancels when either the
		/// caller's token or the timeout fires.
		/// </summary>
		private sealed class TimeoutHandler : DelegatingHandler
		{
			private readonly TimeSpan _timeout;

			public TimeoutHandler(TimeSpan timeout)
			{
				// A zero timeout would cancel every request immediately, so only positive spans
				// are accepted.
				if (timeout <= TimeSpan.Zero)
					throw new ArgumentOutOfRangeException(nameof(timeout));
				_timeout = timeout;
			}

			protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
			{
				using (var cts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken))
				{
					cts.CancelAfter(_timeout);
					try
					{
						return await base.SendAsync(request, cts.Token).ConfigureAwait(false);
					}
					catch (OperationCanceledException) when (!cancellationToken.IsCancellationRequested)
					{
						// Only a cancellation the caller did not request becomes a
						// TimeoutException, so the caller's own cancellation still surfaces as
						// OperationCanceledException. With the 30 s default, the message reads
						// "after 30s".
						throw new System.TimeoutException($"The Seq ingest request timed out after {_timeout.TotalSeconds:N0}s.");
					}
				}
			}
		}

		public static Serilog.LoggerConfiguration IdeaSeq(this LoggerSinkConfiguration loggerSinkConfiguration, string serverUrl, string apiKey = null, LogEventLevel restrictedToMinimumLevel = LogEventLevel.Information,
			int batchPostingLimit = DefaultBatchPostingLimit, TimeSpan? period = null, long? eventBodyLimitBytes = DefaultEventBodyLimitBytes, int queueSizeLimit = DefaultQueueSizeLimit, TimeSpan? httpRequestTimeout = null,
			HttpMessageHandler innerMessageHandler = null)
		{
			if (loggerSinkConfiguration == null)
				throw new ArgumentNullException(nameof(loggerSinkConfiguration));

			HttpMessageHandler messageHandler = new TimeoutHandler(httpRequestTimeout ?? DefaultHttpRequestTimeout)
			{
				InnerHandler = innerMessageHandler ?? new HttpClientHandler()
			};
			// It's recommended in remote sinks having a Timeout in HttpClient https://learn.microsoft.com/en-us/dotnet/api/system.net.http.httpclient.timeout?view=net-8.0

			return loggerSinkConfiguration.Seq(serverUrl, restrictedToMinimumLevel, batchPostingLimit,
					period ?? DefaultPeriod, apiKey, bufferBaseFilename: null, bufferSizeLimitBytes: null,
					eventBodyLimitBytes: eventBodyLimitBytes, messageHandler: messageHandler,
					queueSizeLimit: queueSizeLimit);
		}
	}
}
