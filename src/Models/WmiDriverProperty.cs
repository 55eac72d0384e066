/*
 * Driver properties that can be read through WMI, with Unknown first.
 */
namespace Intel.DSA.CommonCore.Models
{
    public enum WmiDriverProperty
    {
        Unknown,
        DriverProviderName,
        DriverName,
        DriverVersion,
        DriverDate,
        DeviceLocation
    }
}
