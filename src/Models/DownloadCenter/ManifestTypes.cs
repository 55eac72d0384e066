/*
 * Enums for manifest components: what kind of hardware or download a component covers, how its
 * version is detected, and what reboot an install needs. Only some members carry Description text.
 * Each enum is numbered by position from 0.
 */
using System;
using System.ComponentModel;

namespace Intel.DSA.CommonCore.Models
{
    public class ManifestTypes
    {
        public enum ComponentType
        {
            Unknown,
            Audio,
            BIOS,
            Bluetooth,
            Chipset,
            Graphics,
            Infrared,
            LAN,
            ME,
            [Description("RAID/Storage")]
            RAID,
            USB,
            Wireless,
            [Description("Other Drivers")]
            OtherDrivers,
            [Description("Other Downloads")]
            OtherDownloads
        }

        public enum DetectionType
        {
            Unknown,
            [Description("Default - By Hardware Id")]
            Default,
            Registry,
            [Description("WMI Query")]
            Wmi,
            [Description("File System")]
            FileSystem,
            [Description("Installer GUID")]
            Guid,
            Custom,
            [Description("SSD Toolbox")]
            SSDToolbox
        }

        /// <summary>
        /// None is 0, so a manifest whose reboot field is never set reads as None.
        /// </summary>
        public enum RebootType
        {
            None,
            Deferred,
            Immediate
        }
    }
}
