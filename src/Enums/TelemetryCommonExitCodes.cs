/*
 * Process exit codes for telemetry: zero is success and every failure is negative, from -1 to -15.
 * No member has -7, so RunningInstallerProcesses is -8.
 */
namespace Intel.DSA.CommonCore.Enums;

public enum TelemetryCommonExitCodes
{
    Success = 0,
    GenericError = -1,
    InstallerProcessStartFalse = -2,
    FailedInstallerDownload = -3,
    FailedRunInstaller = -4,
    FailedElevate = -5,
    UncaughtException = -6,
    RunningInstallerProcesses = -8,
    ProgramAlreadyRunning = -9,
    IoException = -10,
    TaskCanceledException = -11,
    FailedInstallerDownloadWeb = -12,
	FailedInstallerDownloadHttp = -13,
	FailedInstallerDownloadNoInternet = -14,
	FailedInstallerDownload403 = -15,
}
