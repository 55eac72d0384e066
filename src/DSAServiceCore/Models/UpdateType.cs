/*
 * Enumerates the two update kinds, driver and firmware, with fixed numeric values.
 */
namespace DSAServiceCore.Models
{
    public enum UpdateType
    {
        Driver = 0,
        Firmware = 1,
    }
}
