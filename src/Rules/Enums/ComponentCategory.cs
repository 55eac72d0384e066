namespace Intel.DSA.CommonCore.Rules.Enums
{
    using System.ComponentModel;

    /// <summary>
    /// Represents categories of software and devices.
    /// </summary>
    public enum ComponentCategory
    {
        /// <summary>
        /// Audio.
        /// </summary>
        Audio = 1,

        /// <summary>
        /// BIOS.
        /// </summary>
        BIOS,

        /// <summary>
        /// Bluetooth.
        /// </summary>
        Bluetooth,

        /// <summary>
        /// Chipset.
        /// </summary>
        Chipset,

        /// <summary>
        /// Graphics.
        /// </summary>
        Graphics,

        /// <summary>
        /// Infrared.
        /// </summary>
        Infrared,

        /// <summary>
        /// LAN.
        /// </summary>
        LAN,

        /// <summary>
        /// Management engine.
        /// </summary>
        ME,

        /// <summary>
        /// RAID/Storage.
        /// </summary>
        [Description("RAID/Storage")]
        RAID,

        /// <summary>
        /// USB devices.
        /// </summary>
        USB,

        /// <summary>
        /// Wireless.
        /// </summary>
        Wireless,

        /// <summary>
        /// Additional devices on a system.
        /// </summary>
        [Description("Other Drivers")]
        OtherDrivers,

        /// <summary>
        /// Other software as defined by various vendors.
        /// </summary>
        [Description("Other Downloads")]
        OtherDownloads,
    }
}
