/*
 * Extends a detected SSD with firmware-update data: a device record, the available firmware
 * version, OEM and platform details, and supported updates. The constructor copies the name, path,
 * firmware version and serial number from an existing DetectedSsd, and the caller sets the update
 * fields afterwards.
 */
using System.Collections.Generic;
using DSAServiceCore.Models;

namespace Intel.DSA.CommonCore.Models
{
    public class DetectedIntelSsd : DetectedSsd
    {
        public Device Device { get; set; }
        public string AvailableFirmwareVersion { get; set; }
        public bool IsIntelOem { get; set; }
        public string Platform { get; set; }
        /// <summary>
        /// Null when either version is unknown; otherwise true when the versions differ ignoring
        /// case, so "ABC1" against "abc1" gives false.
        /// </summary>
        public bool? IsFirmwareOutOfDate () => AvailableFirmwareVersion != null && InstalledFirmwareVersion != null ? (bool?)!InstalledFirmwareVersion.Equals (AvailableFirmwareVersion, System.StringComparison.OrdinalIgnoreCase) : null;

        public DetectedIntelSsd (DetectedSsd detectedSsd)
        {
            DeviceName = detectedSsd.DeviceName;
            InstalledFirmwareVersion = detectedSsd.InstalledFirmwareVersion;
            DevicePath = detectedSsd.DevicePath;
            SerialNumber = detectedSsd.SerialNumber;
        }

        public List<string> SupportedFirmwareUpdates { get; set; }
    }
}
