/*
 * Adds firmware update data to a detected SSD. The constructor copies four identity fields from a
 * plain detection, and IsFirmwareOutOfDate compares the installed firmware version with the
 * available one.
 */
using Intel.DSA.CommonCore.Models;
using System;
using System.Collections.Generic;

namespace DSAServiceCore.Models.CustomDetection
{
    public class DetectedIntelSsd : DetectedSsd
    {
        public Device Device { get; set; }
        public string AvailableFirmwareVersion { get; set; }
        public bool IsIntelOem { get; set; }
        public string Platform { get; set; }
        /// <summary>
        /// Returns null when either version is unknown; otherwise true when they differ ignoring
        /// case, so "1.0a" against "1.0A" counts as current.
        /// </summary>
        public bool? IsFirmwareOutOfDate()
        {
            if (AvailableFirmwareVersion != null && InstalledFirmwareVersion != null)
            {
                return(!InstalledFirmwareVersion.Equals(AvailableFirmwareVersion, StringComparison.OrdinalIgnoreCase));
            }
            return null;
        }


        /// <summary>
        /// DeviceNameDisplay is not copied and stays null.
        /// </summary>
        public DetectedIntelSsd(DetectedSsd detectedSsd)
        {
            DeviceName = detectedSsd.DeviceName;
            InstalledFirmwareVersion = detectedSsd.InstalledFirmwareVersion;
            DevicePath = detectedSsd.DevicePath;
            SerialNumber = detectedSsd.SerialNumber;

        }
        public List<string> SupportedFirmwareUpdates { get; set; }
    }
}
