/*
 * An SSD already recognised by the vendor-name check. It extends DetectedSsd with its Device, the
 * firmware version on offer, OEM and platform data, and the supported firmware updates. It
 * compares installed and available firmware to decide whether an update applies.
 */
using DSAClientCore.Models;
using System;
using System.Collections.Generic;

namespace Intel.DSA.CommonCore.Rules.Models
{
    public class DetectedIntelSsd : DetectedSsd
    {
        #region Fields

        public Device Device { get; set; }
        public string AvailableFirmwareVersion { get; set; }

        public bool IsIntelOem { get; set; }

        public string Platform { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Returns null when either version is unknown, otherwise true when they differ ignoring
        /// case. For example "ABC1" against "abc1" gives false, and "ABC1" against "ABC2" gives
        /// true.
        /// </summary>
        public bool? IsFirmwareOutOfDate() =>
            AvailableFirmwareVersion != null && InstalledFirmwareVersion != null ?
                !InstalledFirmwareVersion.Equals(AvailableFirmwareVersion, StringComparison.OrdinalIgnoreCase)
                : (bool?)null;

        #endregion

        #region Constructors

        /// <summary>
        /// Copies only the five base properties. Device, AvailableFirmwareVersion, Platform and
        /// SupportedFirmwareUpdates start null, and IsIntelOem starts false, until set.
        /// </summary>
        public DetectedIntelSsd(DetectedSsd detectedSsd)
        {
            DeviceName = detectedSsd.DeviceName;
            DeviceNameDisplay = detectedSsd.DeviceNameDisplay;
            InstalledFirmwareVersion = detectedSsd.InstalledFirmwareVersion;
            DevicePath = detectedSsd.DevicePath;
            SerialNumber = detectedSsd.SerialNumber;
        }

        #endregion

        #region Properties

        public List<string> SupportedFirmwareUpdates { get; set; }

        #endregion
    }
}
