/*
 * One device entry in a chipset configuration, with its description, device ID and desktop flag.
 */
namespace Intel.DSA.CommonCore.Models
{
    public class ChipsetDeviceConfig
    {
        public string Description { get; set; }
        public string DeviceId { get; set; }
        public bool Desktop { get; set; }

        public ChipsetDeviceConfig ()
        {
        }
    }
}
