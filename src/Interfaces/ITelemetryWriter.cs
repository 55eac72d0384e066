/*
 * Receives serialized telemetry events with their ids, and snapshot text.
 */
using Intel.DSA.CommonCore.Models.Telemetry;

namespace Intel.DSA.CommonCore.Interfaces
{
    public interface ITelemetryWriter
    {
        void WriteEvent(string eventData, TelemetryEventIds telemetryEventId);
        void WriteSnapshot(string snapshot, bool secureDirectory);
    }
}
