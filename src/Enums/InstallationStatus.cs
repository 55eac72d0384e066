/*
 * Installation outcomes and states numbered 0 to 9; Success, not Unknown, is the zero default.
 */
namespace Intel.DSA.CommonCore.Enums;

public enum InstallationStatus
{
    Success,
    Failed,
    AwaitingReboot,
    Canceled,
    Unstarted,
    Installing,
    ImmediateReboot,
    PendingResult,
    SystemCanceled,
    Unknown,
}
