/*
 * Result codes for setting a value, running from NoError at zero to SetFailed at 4.
 */
namespace Intel.DSA.CommonCore.Enums;

public enum SetSettingsErrorCodes
{
    NoError,
    InvalidName,
    InvalidType,
    NoFlag,

    SetFailed,
}
