/*
 * Driver properties identified by the numbers 1 to 5, with Unknown as the zero default.
 */
namespace Intel.DSA.CommonCore.Enums;

public enum WmiDriverProperty
{
    Unknown = 0,
    DriverProviderName = 1,
    DriverName = 2,
    DriverVersion = 3,
    DriverDate = 4,
    DeviceLocation = 5,
}
