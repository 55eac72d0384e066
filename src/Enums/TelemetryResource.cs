/*
 * Telemetry resource kinds: Unknown is -1 and the rest run from 1 to 7, so a default zero matches
 * no member. Each Description equals its member name.
 */
using System.ComponentModel;

namespace Intel.DSA.CommonCore.Enums;

public enum TelemetryResource
{
    [Description("Unknown")]
    Unknown = - 1,

    [Description("Install")]
    Install = 1,

    [Description("Uninstall")]
    Uninstall = 2,

    [Description("ForceUpgrade")]
    ForceUpgrade = 3,

    [Description("Wrapped")]
    Wrapped = 4,

    [Description("Uninstaller")]
    Uninstaller = 5,

    [Description("Repair")]
    Repair = 6,

    [Description("DownloadBootstrapper")]
    DownloadBootstrapper = 7,
}
