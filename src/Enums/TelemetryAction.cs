/*
 * Telemetry outcome codes: Error is -1 and Success is zero, and since no member has 1, Cancel
 * through SystemBlock run from 2 to 4.
 */
using System.ComponentModel;

namespace Intel.DSA.CommonCore.Enums;

public enum TelemetryAction
{
    [Description("Error")]
    Error = -1,

    [Description("Success")]
    Success = 0,

    [Description("Cancel")]
    Cancel = 2,

    [Description("SystemError")]
    SystemError = 3,

    [Description("SystemBlock")]
    SystemBlock = 4,
}
