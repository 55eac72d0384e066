/*
 * Holds the identity and firmware version of one detected SSD, and parses its device name to
 * recognize Intel drives and pick out a model token.
 */
namespace DSAServiceCore.Models.CustomDetection
{
    public class DetectedSsd
    {
         public string DeviceName { get; set; }
        public string DevicePath { get; set; }
        public string DeviceNameDisplay { get; set; } = null;
        public string InstalledFirmwareVersion { get; set; }
        public string SerialNumber { get; set; }

        public bool IsIntelSsd() => DeviceName != null && (DeviceName.StartsWith("INTEL ", System.StringComparison.OrdinalIgnoreCase) || DeviceName.StartsWith("NVMe INTEL ", System.StringComparison.OrdinalIgnoreCase));

        public virtual string GetModel()
        {
            // Splits on single spaces: "NVMe INTEL X" gives "X", "INTEL X" gives "X", "NVMe X"
            // gives "X" since only two parts exist; a one-word name yields null, and a null
            // DeviceName throws.
            var deviceNameParts = DeviceName.Split(' ');

            if (deviceNameParts.Length > 1)
            {
                if (deviceNameParts[0].Equals("NVMe", System.StringComparison.OrdinalIgnoreCase) && deviceNameParts.Length > 2)
                {
                   return deviceNameParts[2];
                }
                else
                {
                  return deviceNameParts[1];
                }
            }

            return null;
        }
    }
}
