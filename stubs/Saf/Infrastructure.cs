// Stand-in for the SAF infrastructure: scopes of services, and the events (log messages) that its services publish.
using System;
using System.Collections.Generic;
using SimpleInjector;

namespace SAF.Infrastructure.Bootstrapping
{
	public interface IBootstrapper
	{
		/// <summary>A scope whose services share one event service; disposing it ends them.</summary>
		Scope CreateScope();
	}
}

namespace SAF.Infrastructure.Extensions
{
	public static class ServiceProviderExtensions
	{
		public static T GetService<T>(this IServiceProvider provider) => (T)provider.GetService(typeof(T));
	}
}

namespace SAF.Infrastructure.Events
{
	public interface IEventService
	{
		/// <summary>Calls the handler with each event of type T published from now on; returns the subscription.</summary>
		object Subscribe<T>(Action<T> handler);

		void Unsubscribe(object subscription);

		void Publish<T>(T e);
	}

	public class EventService : IEventService
	{
		private readonly List<Action<object>> _subscriptions = new List<Action<object>>();

		public object Subscribe<T>(Action<T> handler)
		{
			Action<object> subscription = e => { if (e is T t) handler(t); };
			_subscriptions.Add(subscription);
			return subscription;
		}

		public void Unsubscribe(object subscription) => _subscriptions.Remove((Action<object>)subscription);

		public void Publish<T>(T e) => _subscriptions.ForEach(handler => handler(e));
	}

	public class LogEvent
	{
		public LogEvent(Level severity, string message)
		{
			Severity = severity;
			Message = message;
		}

		public Level Severity { get; }

		public string Message { get; }

		public enum Level
		{
			Debug,
			Verbose,
			Info,
			Warn,
			Error,
		}
	}
}
