/*
 * Describes an SSD found on the system by its name, path, firmware version and serial number. It
 * can tell from the space-separated device name whether the drive is Intel's and which model it
 * is.
 */
namespace Intel.DSA.CommonCore.Models
{
    public class DetectedSsd
    {
        public string DeviceName { get; set; }
        public string DevicePath { get; set; }
        public string DeviceNameDisplay { get; set; }
        public string InstalledFirmwareVersion { get; set; }
        public string SerialNumber { get; set; }
        /// <summary>
        /// Matches a case-insensitive "INTEL " or "NVMe INTEL " prefix; a null name gives false.
        /// </summary>
        public bool IsIntelSsd () => DeviceName != null && (DeviceName.StartsWith ("INTEL ", System.StringComparison.OrdinalIgnoreCase) || DeviceName.StartsWith ("NVMe INTEL ", System.StringComparison.OrdinalIgnoreCase));

        public virtual string GetModel ()
        {
            var splitDeviceName = DeviceName.Split (' ');
            if (splitDeviceName.Length > 1)
            {
                // An "NVMe" prefix moves the model to the third token, so "NVMe INTEL X" and
                // "INTEL X" both give "X". A one-word name returns null, and a null name throws.
                return splitDeviceName[0].Equals ("NVMe", System.StringComparison.OrdinalIgnoreCase) && splitDeviceName.Length > 2 ? splitDeviceName[2] : splitDeviceName[1];
            }
            return null;
        }
    }
}
