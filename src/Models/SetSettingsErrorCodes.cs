/*
 * Error codes returned when setting a setting, with NoError first.
 */
namespace Intel.DSA.CommonCore.Models
{
    public enum SetSettingsErrorCodes
    {
        NoError,
        InvalidName,
        InvalidType,
        NoFlag,
        SetFailed
    }
}
