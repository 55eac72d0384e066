/*
 * Download states with explicit gaps in numbering: Stopped is 4, Downloaded is 5, and Cancelled
 * jumps to 9.
 */
namespace Intel.DSA.CommonCore.Enums;

public enum DownloadState
{
    Unstarted,
    Failed,
    Downloading = 3,

    Stopped,
    Downloaded,
    Cancelled = 9,

    Unavailable = 10,
    Timeout = 11,
    WriteError = 12,
    OutOfDiskSpace = 13,
}
