using System;

namespace PrideZa.Diagnostics
{
	/// <summary>
	/// A timed operation; disposing it completes it if it is still running.
	/// </summary>
	public interface IPerformanceTransaction : IDisposable
	{
		string Id { get; }
		string TransactionSlug { get; }
		void Cancel();
		void Complete();
		void AddModeTag(string modeTag);
	}
}
