/*
 * Program names sent with telemetry, numbered 1 to 7, so an unset zero value matches no member.
 * Each Description gives the exact text, which is identical to the member name.
 */
using System.ComponentModel;

namespace Intel.DSA.CommonCore.Enums;

public enum TelemetryProgramName
{
    [Description("DSAService")]
    DSAService = 1,

    [Description("DSAUpdateService")]
    DSAUpdateService = 2,

    [Description("DSAInstaller")]
    DSAInstaller = 3,

    [Description("DSAForceUpgrade")]
    DSAForceUpgrade = 4,

    [Description("DSAWrappedInstaller")]
    DSAWrappedInstaller = 5,

    [Description("DSAUninstaller")]
    DSAUninstaller = 6,

    [Description("DSADownloadBootstrapper")]
    DSADownloadBootstrapper = 7,
}
