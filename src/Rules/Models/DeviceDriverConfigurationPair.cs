/*
 * A matched configuration pair that also carries the hardware device it applies to and that
 * device's most recent non-Microsoft driver. Two mutable flags record whether a system-inventory
 * device matches and whether the pair is blocked.
 */
using DSAClientCore.Models;

namespace Intel.DSA.CommonCore.Rules.Models
{
    public class DeviceDriverConfigurationPair : ComponentConfigurationPair
    {
        public Device Device { get; }
        public Driver MostRecentNonMicrosoftDriver { get; }
        public bool HasMatchingSystemInventoryDevice { get; set; }
        public bool IsBlocked { get; set; }

        /// <summary>
        /// Passes the configuration and the matched component to the base class; the two flags
        /// start false.
        /// </summary>
        public DeviceDriverConfigurationPair(Device device, DSAServiceCore.Models.SoftwareConfiguration driverConfiguration, DSAServiceCore.Models.SoftwareConfigurationComponent matchedComponent, Driver mostRecentNonMicrosoftDriver)
            : base(driverConfiguration, matchedComponent)
        {
            Device = device;
            MostRecentNonMicrosoftDriver = mostRecentNonMicrosoftDriver;
        }
    }
}
