/*
 * Sends form posts without awaiting them and lets a shutdown path wait for whatever is still in
 * flight. PostFireAndForget records each running task in a list shared under a lock, and a
 * continuation removes the task once it ends. WaitForAllTasksToComplete waits on a snapshot of
 * that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace PrideZa.Diagnostics.Internal
{
	/// <summary>
	/// Posts url-encoded forms in the background, keeps the posts still running and logs those that
	/// fail.
	/// </summary>
	public class IdeaHttpClient : IIdeaHttpClient
	{
		private readonly HttpClient httpClient;
		private readonly List<Task> pendingTasks = new List<Task>();

		/// <summary>
		/// Without a handler the framework's default one is used.
		/// </summary>
		public IdeaHttpClient(HttpMessageHandler httpMessageHandler)
		{
			// With disposeHandler set to false, disposing the HttpClient leaves the caller's
			// handler open, so the caller still owns it.
			httpClient = httpMessageHandler == null ? new HttpClient() : new HttpClient(httpMessageHandler, false);
		}

		public string UserAgent { get; set; }

		public void PostFireAndForget(string uri, List<KeyValuePair<string, string>> form, IIdeaLogger log)
		{
			Task task = PostAsync(uri, form, log);
			// The task is added before the removal continuation is attached, so a post that has
			// already finished is still removed rather than left in the list.
			lock (pendingTasks)
			{
				pendingTasks.Add(task);
			}

			task.ContinueWith(t =>
			{
				lock (pendingTasks)
				{
					pendingTasks.Remove(t);
				}
			});
		}

		private async Task PostAsync(string uri, List<KeyValuePair<string, string>> form, IIdeaLogger log)
		{
			// Exceptions and non-success statuses are logged at debug level rather than thrown.
			try
			{
				using (var request = new HttpRequestMessage(HttpMethod.Post, uri) { Content = new FormUrlEncodedContent(form) })
				{
					if (!string.IsNullOrEmpty(UserAgent))
						request.Headers.TryAddWithoutValidation("User-Agent", UserAgent);

					using (HttpResponseMessage response = await httpClient.SendAsync(request).ConfigureAwait(false))
					{
						if (!response.IsSuccessStatusCode)
							log.LogDebug("Post to {Uri} answered {StatusCode}", uri, (int)response.StatusCode);
					}
				}
			}
			catch (Exception ex)
			{
				log.LogDebug("Post to {Uri} failed", ex, uri);
			}
		}

		public void WaitForAllTasksToComplete(int timeoutMs, IIdeaLogger log)
		{
			Task[] tasks;
			lock (pendingTasks)
			{
				tasks = pendingTasks.ToArray();
			}

			// Only posts pending at the snapshot are waited on. An empty list returns at once, and
			// a timeout of -1 waits without limit.
			if (!Task.WaitAll(tasks, timeoutMs))
				log.LogDebug("{Count} posts did not complete within {Timeout} ms", tasks.Count(t => !t.IsCompleted), timeoutMs);
		}
	}
}
