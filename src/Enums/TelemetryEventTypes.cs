namespace Intel.DSA.CommonCore.Enums;

public enum TelemetryEventTypes
{
    None,
    Info,
    Exception
}
