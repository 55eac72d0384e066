/*
 * Bit flags on a 64-bit base that record each step a download bootstrapper took, combined with
 * bitwise OR so that one value holds a whole run. None is zero. Bits 0 and 5 are never assigned,
 * which leaves gaps before HashMismatch and HashMatch.
 */
using System;

namespace Intel.DSA.CommonCore.Enums;

[Flags]
public enum TelemetryDownloadBootstrapperActions : ulong
{
    None,

    // Action taken
    HashMismatch = 1 << 1,
    DownloadInstaller = 1 << 2,
    RunDownloadedInstaller = 1 << 3,
    FailedToGetHash = 1 << 4,

    // No action taken
    HashMatch = 1 << 6,
    FailedToCalcHash = 1 << 7,
    NoPreviouslyDownloadedInstaller = 1 << 8,
    FailedToGetPreviouslyDownloadedInstallersFileList = 1 << 9,
    FailedToGetHashHeader = 1 << 10,

    // Supporting
    NoRunningInstallerProcesses = 1 << 11,
    FoundRunningInstallerProcesses = 1 << 12,

    // Exceptions
    BootstrapperAlreadyRunningTimeout = 1 << 13,
    BootstrapperAlreadyRunningException = 1 << 14,
    
    MutexAcquired = 1 << 15,

    DownloadBootstrapperMainAsyncException = 1 << 16,
    DownloadBootstrapperMainAsyncTaskAggregateException = 1 << 17,
    DownloadBootstrapperMainAsyncTaskException = 1 << 18,

    DownloadBootstrapperMainNullResult = 1 << 19,

    SendTelemetryAsyncException = 1 << 20,
    SendTelemetryAsyncTaskAggregateException = 1 << 21,
    SendTelemetryAsyncTaskException = 1 << 22,

	/// <summary>
	/// Bits 23 to 25 split hash-fetch failures by cause, adding to the general FailedToGetHash bit.
	/// </summary>
	FailedToGetHash403 = 1 << 23,
	FailedToGetHashNetwork = 1 << 24,
	FailedToGetHashNoInternet = 1 << 25,
}
