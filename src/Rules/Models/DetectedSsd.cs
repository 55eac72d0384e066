/*
 * Basic identity of a detected SSD: name, path, display name, installed firmware and serial
 * number. It includes helpers that recognise vendor devices and pull a model token out of the
 * device name.
 */
using System;

namespace Intel.DSA.CommonCore.Rules.Models
{
    public class DetectedSsd
    {
        #region Properties

        public string DeviceName { get; set; }

        public string DevicePath { get; set; }
        
        public string DeviceNameDisplay { get; set; }

        public string InstalledFirmwareVersion { get; set; }

        public string SerialNumber { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// A null name is not a match. The trailing space means the vendor word must be a whole
        /// leading word.
        /// </summary>
        public bool IsIntelSsd()
        {
            return DeviceName != null &&
                   (DeviceName.StartsWith("INTEL ", StringComparison.OrdinalIgnoreCase) ||
                    DeviceName.StartsWith("NVMe INTEL ", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Splits on single spaces. "NVMe X ABC" gives "ABC", "X ABC" gives "ABC", and a
        /// single-word name gives null. A null DeviceName throws.
        /// </summary>
        public virtual string GetModel()
        {
            var parts = DeviceName.Split(' ');

            if (parts.Length <= 1)
                return null;

            return parts[0].Equals("NVMe", StringComparison.OrdinalIgnoreCase) && parts.Length > 2 ?
                parts[2] : parts[1];
        }

        #endregion
    }
}
