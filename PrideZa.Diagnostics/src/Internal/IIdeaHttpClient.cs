using System.Collections.Generic;

namespace PrideZa.Diagnostics.Internal
{
	/// <summary>
	/// Posts forms without waiting for the answer.
	/// </summary>
	public interface IIdeaHttpClient
	{
		string UserAgent { get; set; }
		void PostFireAndForget(string uri, List<KeyValuePair<string, string>> form, IIdeaLogger log);
		void WaitForAllTasksToComplete(int timeoutMs, IIdeaLogger log);
	}
}
