/*
 * Telemetry class that declares no members, so instances carry no data.
 */
namespace Intel.DSA.CommonCore.Models.Telemetry
{
    public class TelemetryApplicationDetails
    {
    }
}
