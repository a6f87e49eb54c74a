using System.Collections.Generic;

namespace PrideZa.Diagnostics
{
	/// <summary>
	/// Telemetry records kept per project item, by item id.
	/// </summary>
	public interface IProjItemsTelemetryStorage
	{
		ICollection<ItemTelemetryRecord> Records { get; }
		ItemTelemetryRecord Get(string itemId);
		void Set(ItemTelemetryRecord record);
	}
}
