/*
 * Implements the telemetry writer contract with methods that discard every event and snapshot, so
 * callers need no null checks.
 */
using Intel.DSA.CommonCore.Interfaces;
using Intel.DSA.CommonCore.Models.Telemetry;

namespace Intel.DSA.CommonCore.Controllers.Telemetry
{
    public class NoTelemetry : ITelemetryWriter
    {
        public void WriteEvent(string eventData, TelemetryEventIds telemetryEventId)
        {
            // Do nothing
        }

        public void WriteSnapshot(string snapshot, bool secureDirectory)
        {
            // Do nothing
        }
    }
}
