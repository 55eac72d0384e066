/*
 * Configuration for a named chipset, holding the list of device entries that belong to it.
 */
using System.Collections.Generic;

namespace Intel.DSA.CommonCore.Models
{
    public class ChipsetConfig
    {
        public string Name { get; set; }
        public List<ChipsetDeviceConfig> Devices { get; set; }

        public ChipsetConfig ()
        {
        }
    }
}
