/*
 * Result codes for hiding messages, numbered 0 to 5, with NoError as zero and SetFailed last.
 */
namespace Intel.DSA.CommonCore.Enums;

public enum HideMessagesErrorCodes
{
    NoError,
    InvalidParameter,
    NoMatchingIdentifiers,
    UnsupportedDuration,
    HideError,

    SetFailed,
}
