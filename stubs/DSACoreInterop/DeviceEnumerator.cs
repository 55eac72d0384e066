// Stand-in for the native device-enumeration interop (DSACoreInterop): lists this machine's PCI
// devices from /sys/bus/pci/devices in Windows' PCI\VEN_xxxx&DEV_xxxx&SUBSYS_xxxxxxxx&REV_xx form.

using System;
using System.Collections.Generic;
using System.IO;

namespace DSACoreInterop
{
    public class DeviceEnumerator
    {
        private const string PCI_DEVICES = "/sys/bus/pci/devices";

        /// <summary>
        /// Setup class GUIDs by PCI base class (and sub-class, for audio)
        /// </summary>
        private static readonly Dictionary<string, string> ClassGuids = new Dictionary<string, string>
        {
            { "01", "{4d36e97b-e325-11ce-bfc1-08002be10318}" }, // storage controllers
            { "02", "{4d36e972-e325-11ce-bfc1-08002be10318}" }, // network adapters
            { "03", "{4d36e968-e325-11ce-bfc1-08002be10318}" }, // display adapters
            { "0403", "{4d36e96c-e325-11ce-bfc1-08002be10318}" }, // sound, video and game controllers
            { "06", "{4d36e97d-e325-11ce-bfc1-08002be10318}" }, // system devices
            { "0c03", "{36fc9e60-c465-11cf-8056-444553540000}" }, // USB controllers
        };

        /// <summary>
        /// Lists the PCI devices; a device that cannot be read adds its exception to the list.
        /// </summary>
        public List<Device> EnumerateDevices(List<Exception> exceptions)
        {
            var devices = new List<Device>();
            if (!Directory.Exists(PCI_DEVICES))
            {
                return devices;
            }

            foreach (string directory in Directory.GetDirectories(PCI_DEVICES))
            {
                try
                {
                    devices.Add(ReadDevice(directory));
                }
                catch (Exception ex)
                {
                    exceptions.Add(ex);
                }
            }

            return devices;
        }

        private static Device ReadDevice(string directory)
        {
            string vendor = ReadHex(directory, "vendor");
            string device = ReadHex(directory, "device");
            string subsystem = ReadHex(directory, "subsystem_device") + ReadHex(directory, "subsystem_vendor");
            string revision = ReadHex(directory, "revision");
            string classCode = ReadHex(directory, "class");

            string vendorDevice = $@"PCI\VEN_{vendor}&DEV_{device}";
            string fullId = $"{vendorDevice}&SUBSYS_{subsystem}&REV_{revision}";
            ClassGuids.TryGetValue(classCode.Substring(0, 4).ToLowerInvariant(), out string classGuid);
            if (classGuid == null)
            {
                ClassGuids.TryGetValue(classCode.Substring(0, 2), out classGuid);
            }

            return new Device
            {
                DeviceId = fullId + "\\" + Path.GetFileName(directory),
                ClassGuidString = classGuid,
                HardwareIds = new List<string>
                {
                    fullId,
                    $"{vendorDevice}&SUBSYS_{subsystem}",
                    $"{vendorDevice}&REV_{revision}",
                    vendorDevice,
                },
            };
        }

        /// <summary>
        /// Reads a sysfs value such as 0x8086 as upper-case hex without the prefix.
        /// </summary>
        private static string ReadHex(string directory, string name)
        {
            string value = File.ReadAllText(Path.Combine(directory, name)).Trim();
            return (value.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? value.Substring(2) : value).ToUpperInvariant();
        }
    }
}
