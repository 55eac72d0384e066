/*
 * Error codes returned when hiding messages, with NoError as the default value.
 */
namespace Intel.DSA.CommonCore.Models
{
    public enum HideMessagesErrorCodes
    {
        NoError,
        InvalidParameter,
        NoMatchingIdentifiers,
        UnsupportedDuration,
        HideError,
        SetFailed
    }
}
