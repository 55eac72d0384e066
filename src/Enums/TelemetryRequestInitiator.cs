/*
 * Who started a request, for telemetry; Unknown is -1, the others run from 1 to 6, and zero
 * matches no member.
 */
using System.ComponentModel;

namespace Intel.DSA.CommonCore.Enums;

public enum TelemetryRequestInitiator
{
    [Description("Unknown")]
    Unknown = -1,

    [Description("User")]
    User = 1,

    [Description("Bridge")]
    Bridge = 2,

    [Description("Web")]
    Web = 3,

    [Description("UpdateService")]
    UpdateService = 4,

    [Description("Service")]
    Service = 5,

    [Description("Msiexec")]
    Msiexec = 6,
}
