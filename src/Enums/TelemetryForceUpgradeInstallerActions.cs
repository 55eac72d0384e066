/*
 * Bit flags on a 64-bit base that record each step a forced upgrade took, combined with OR into
 * one value per run. Each uninstall strategy takes three bits: attempt, failed and succeeded.
 * Several checks come in Before and After pairs. The highest bit is 40, so the values need the
 * full 64-bit width.
 */
using System;

namespace Intel.DSA.CommonCore.Enums;

[Flags]
public enum TelemetryForceUpgradeInstallerActions : ulong
{
    None,
    SaveEmbeddedInstaller = 1,
    RunEmbeddedInstaller = 1 << 1,

    UpgradeCodeLookupUninstall = 1 << 2,
    UpgradeCodeLookupUninstallFailed = 1 << 3,
    UpgradeCodeLookupUninstallSucceeded = 1 << 4,

    UpgradeCodeSearchUninstall = 1 << 5,
    UpgradeCodeSearchUninstallFailed = 1 << 6,
    UpgradeCodeSearchUninstallSucceeded = 1 << 7,

    DisplayNameSearchUninstall = 1 << 8,
    DisplayNameSearchUninstallFailed = 1 << 9,
    DisplayNameSearchUninstallSucceeded = 1 << 10,

    OrphanDisplayNameSearchUninstall = 1 << 11,
    OrphanDisplayNameSearchUninstallFailed = 1 << 12,
    OrphanDisplayNameSearchUninstallSucceeded = 1 << 13,

    DependentOrphanDisplayNameSearchUninstall = 1 << 14,
    DependentOrphanDisplayNameSearchUninstallFailed = 1 << 15,
    DependentOrphanDisplayNameSearchUninstallSucceeded = 1 << 16,

    UninstallServiceSuccess = 1 << 17,
    UninstallServiceFailure = 1 << 18,

    UninstallUpdateServiceSuccess = 1 << 19,
    UninstallUpdateServiceFailure = 1 << 20,

    UninstallServicesFailure = 1 << 21,

    ProgramFilesDirExists = 1 << 22,
    OldProgramFilesDirExists = 1 << 23,

    FoundRunningInstallerProcessesBefore = 1 << 24,
    FoundRunningInstallerProcessesAfter = 1 << 25,

    KilledRunningInstallerProcessesPartialBefore = 1 << 26,
    KilledRunningInstallerProcessesPartialAfter = 1 << 27,

    InstallCleanupFailure = 1 << 28,

    MutexAcquired = 1 << 29,

    /// <summary>
    /// From bit 30 on, the shift starts from 1ul. An int 1 &lt;&lt; 31 is negative and cannot
    /// convert to ulong. Int shifts of 32 or more wrap, so 1 &lt;&lt; 32 equals 1, which would
    /// collide with SaveEmbeddedInstaller.
    /// </summary>
    ForceUpgradeAlreadyRunningTimeout = 1ul << 30,
    ForceUpgradeAlreadyRunningException = 1ul << 31,

    SendTelemetryAsyncException = 1ul << 32,
    SendTelemetryAsyncTaskAggregateException = 1ul << 33,
    SendTelemetryAsyncTaskException = 1ul << 34,

    KilledAllRunningInstallerProcessesBefore = 1ul << 35,
    KilledAllRunningInstallerProcessesAfter = 1ul << 36,

    KilledRunningInstallerWin32ExceptionBefore = 1ul << 37,
    KilledRunningInstallerWin32ExceptionAfter = 1ul << 38,

    KilledRunningInstallerExceptionBefore = 1ul << 39,
    KilledRunningInstallerExceptionAfter = 1ul << 40,
}
