// Stand-in for the connection calculation service: the projects it holds, each made from an Open Model file.
using System;
using System.Collections.Concurrent;

namespace PrideZa.ConnectionRestApi
{
	internal sealed class Projects
	{
		private readonly ConcurrentDictionary<Guid, object> projects = new ConcurrentDictionary<Guid, object>();
	}
}
