/*
 * Installer kinds for telemetry; InitialInstaller is zero and Uninstaller is 2, leaving 1
 * unassigned.
 */
namespace Intel.DSA.CommonCore.Models.Telemetry;

public enum TelemetryInstallerType
{
    InitialInstaller = 0,
    Uninstaller = 2
}
