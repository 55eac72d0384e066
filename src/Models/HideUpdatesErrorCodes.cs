/*
 * Error codes returned when hiding updates, with NoError as the default.
 */
namespace Intel.DSA.CommonCore.Models
{
    public enum HideUpdatesErrorCodes
    {
        NoError,
        InvalidParameter,
        NoMatchingIdentifiers,
        UnsupportedDuration,
        HideError,
        SetFailed
    }
}
