using System;
using System.Collections.Generic;

namespace PrideZa.Diagnostics
{
    /// <summary>
    /// Item telemetry record.
    /// </summary>
    public class ItemTelemetryRecord
    {
        /// <summary>
        /// Project telemetry record.
        /// </summary>
        public ItemTelemetryRecord()
        {
            Events = new List<ItemTelemetryEvent>();
            Attributes = new ProjectAttributes();
        }
        /// <summary>
        /// Attributes entry.
        /// </summary>
        public ProjectAttributes Attributes { get; set; }

        /// <summary>
        /// Events entry.
        /// </summary>
        public List<ItemTelemetryEvent> Events { get; set; }
    }

    /// <summary>
    /// Project telemetry event.
    /// EventType is always enumeration name of the first event (the first event sent in url query parameters)
    /// Timestamp is the date and time of all events
    /// </summary>
    public class ItemTelemetryEvent
    {
        /// <summary>
        /// Project telemetry event type.
        /// </summary>
        public ProjectFunnelConversionEventType EventType { get; set; }
        /// <summary>
        /// Timestamp for current event i.e. date and time.
        /// </summary>
        public DateTime Timestamp { get; set; }
    }
}
