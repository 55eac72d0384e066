/*
 * Result codes for reading install history; NoError is zero and GetFailed is 4.
 */
namespace Intel.DSA.CommonCore.Enums;

public enum GetInstallHistoryErrorCodes
{
    NoError,
    InvalidIndex,
    InvalidSize,
    IndexOutOfRange,

    GetFailed,
}
