using Serilog.Core;
using Serilog.Events;

namespace PrideZa.Diagnostics.Internal
{
	/// <summary>
	/// Adds the name of the operation in progress to the log events written while it runs.
	/// </summary>
	internal class OperationContextEnricher : ILogEventEnricher
	{
		public const string PropertyName = "Operation";

		private readonly string operationName;

		public OperationContextEnricher(string operationName)
		{
			this.operationName = operationName;
		}

		public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
		{
			logEvent.AddPropertyIfAbsent(propertyFactory.CreateProperty(PropertyName, operationName));
		}
	}
}
