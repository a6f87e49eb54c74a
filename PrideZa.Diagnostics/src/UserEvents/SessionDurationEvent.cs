/*
 * An Application-category event whose label is the caller's status and whose value is the running
 * time truncated to whole seconds, so 90.7 s gives 90.
 */
using System;

namespace PrideZa.Diagnostics.UserEvents
{
	public class SessionDurationEvent : IdeaUserEventImplementation
	{
		public SessionDurationEvent(TimeSpan runningTime, string status)
			: base(EventCategories.Application, "session_elapsed_time", status, null, (int)runningTime.TotalSeconds)
		{ }
	}
}
