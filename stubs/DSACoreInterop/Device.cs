// Stand-in for the native device-enumeration interop (DSACoreInterop): only the members the library calls.

using System.Collections.Generic;

namespace DSACoreInterop
{
    /// <summary>
    /// A device as Windows' device manager names it.
    /// </summary>
    public class Device
    {
        /// <summary>
        /// Device instance id, e.g. PCI\VEN_8086&amp;DEV_1234&amp;SUBSYS_00008086&amp;REV_01\0000:00:02.0
        /// </summary>
        public string DeviceId { get; set; }

        /// <summary>
        /// Setup class GUID of the device, or null when it has none.
        /// </summary>
        public string ClassGuidString { get; set; }

        /// <summary>
        /// Hardware ids, most specific first.
        /// </summary>
        public IEnumerable<string> HardwareIds { get; set; }
    }
}
