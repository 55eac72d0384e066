/*
 * Bit flags on a 64-bit base that record the steps a wrapped installer took, combined with OR into
 * one value. None is zero, and the bits run from 0 to 9 without gaps.
 */
using System;

namespace Intel.DSA.CommonCore.Enums;

[Flags]
public enum TelemetryWrappedInstallerActions : ulong
{
    None,
    SaveEmbeddedInstaller = 1,
    RunEmbeddedInstaller = 1 << 1,

    FoundRunningInstallerProcesses = 1 << 2,
    NoRunningInstallerProcesses = 1 << 3,

    // Exceptions
    WrappedInstallerAlreadyRunningTimeout = 1 << 4,
    WrappedInstallerAlreadyRunningException = 1 << 5,
    MutexAcquired = 1 << 6,

    SendTelemetryAsyncException = 1 << 7,
    SendTelemetryAsyncTaskAggregateException = 1 << 8,
    SendTelemetryAsyncTaskException = 1 << 9,
}
