/*
 * Result of a telemetry flush, with Success as 0 and each other outcome given an explicit number.
 */
namespace Intel.DSA.CommonCore.Models
{
    public enum TelemetryFlushResult
    {
        Success = 0,
        FailureFlush = 1,
        FailureNotInitialized = 2,
        FailureOpenSessions = 3,
        FailureException = 4,
        OptedOut = 5,
    }
}
