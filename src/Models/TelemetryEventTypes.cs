/*
 * Kind of telemetry event: None, Info or Exception.
 */
namespace Intel.DSA.CommonCore.Models
{
    public enum TelemetryEventTypes
    {
        None,
        Info,
        Exception
    }
}
