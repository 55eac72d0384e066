/*
 * Configuration shapes for chipsets: a named chipset owns a list of devices, each with a
 * description, a device id and a Desktop flag. Devices starts null.
 */
using System.Collections.Generic;

namespace Intel.DSA.CommonCore.Rules.Models
{
    public class ChipsetConfig
    {
        public string Name { get; set; }
        public List<ChipsetDeviceConfig> Devices { get; set; }

        public ChipsetConfig()
        {
        }
    }

    public class ChipsetDeviceConfig
    {
        public string Description { get; set; }
        public string DeviceId { get; set; }
        public bool Desktop { get; set; }

        public ChipsetDeviceConfig()
        {
        }
    }
}
