using System;

namespace PrideZa.Diagnostics.Internal
{
	/// <summary>
	/// The id of the user's current session, the same in every process of the user.
	/// </summary>
	public interface ISessionIdProvider
	{
		string GetSessionId();
		void CreateNewSession(DateTime now);
		void InvalidateSessionId();
	}
}
