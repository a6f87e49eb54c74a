using System;

namespace PrideZa.Diagnostics.Internal
{
	/// <summary>
	/// Keeps the session id and its expiry where every process of the user finds them.
	/// </summary>
	public interface ISessionFileStore
	{
		bool TryRead(out Guid id, out DateTime expires);
		void Write(Guid id, DateTime validTill);
	}
}
