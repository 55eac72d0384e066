using DSAClientCore.Models;

namespace Intel.DSA.CommonCore.Rules.Models
{
    public class DeviceDriverConfigurationPair : ComponentConfigurationPair
    {
        public Device Device { get; }
        public Driver MostRecentNonMicrosoftDriver { get; }
        public bool HasMatchingSystemInventoryDevice { get; set; }
        public bool IsBlocked { get; set; }

        public DeviceDriverConfigurationPair(Device device, SoftwareConfiguration driverConfiguration, SoftwareConfigurationComponent matchedComponent, Driver mostRecentNonMicrosoftDriver)
            : base(driverConfiguration, matchedComponent)
        {
            Device = device;
            MostRecentNonMicrosoftDriver = mostRecentNonMicrosoftDriver;
        }
    }
}
