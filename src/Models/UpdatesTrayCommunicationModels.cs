/*
 * Names the kinds of SSD firmware configuration.
 */
namespace Intel.DSA.CommonCore.Models
{
    public enum SsdFirmwareConfigurationType
    {
        Imas,
        Solidigm
    }
}
