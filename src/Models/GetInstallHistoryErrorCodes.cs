/*
 * Error codes returned when reading install history, with NoError first.
 */
namespace Intel.DSA.CommonCore.Models
{
    public enum GetInstallHistoryErrorCodes
    {
        NoError,
        InvalidIndex,
        InvalidSize,
        IndexOutOfRange,
        GetFailed
    }
}
