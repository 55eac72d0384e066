/*
 * Result codes for hiding updates, numbered 0 to 5, with NoError as zero and SetFailed last.
 */
namespace Intel.DSA.CommonCore.Enums;

public enum HideUpdatesErrorCodes
{
    NoError,
    InvalidParameter,
    NoMatchingIdentifiers,
    UnsupportedDuration,
    HideError,

    SetFailed,
}
