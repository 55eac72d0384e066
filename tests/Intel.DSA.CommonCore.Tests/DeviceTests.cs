/*
 * xUnit tests of device and driver code. They cover enumerating this machine's PCI devices,
 * deciding whether a driver's INF is customized for an OEM, and choosing the most recent installed
 * driver not made by Microsoft. Each instance gets its own GUID-named temp folder, which holds the
 * log file and the INF files the tests write.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using DSAClientCore.Controllers.Computer;
using DSAClientCore.Models;
using Intel.DSA.CommonCore.Helpers;
using Intel.DSA.CommonCore.Models.Telemetry;
using Intel.DSA.CommonCore.Rules.Controllers.Computer;
using Xunit;

namespace Intel.DSA.CommonCore.Tests
{
    public class DeviceTests
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "dsa-devices-" + Guid.NewGuid());
        private readonly TraceSourceHelper _logging;

        public DeviceTests()
        {
            // The log file sits in _folder, the same folder where the OEM test expects its INF
            // copy to appear.
            _logging = new TraceSourceHelper(Path.Combine(_folder, "devices.log"));
        }

        [Fact]
        public void EnumerateDevicesListsThisMachinesPciDevices()
        {
            var exceptions = new List<Exception>();

            var devices = new DevicesSource().EnumerateDevices(exceptions).Select(d => new Device(d)).ToList();

            Assert.Empty(exceptions);
            // The device count must equal the number of device folders in sysfs; where that folder
            // is missing, both counts are 0 and the Assert.All checks have nothing to check.
            int expected = Directory.Exists("/sys/bus/pci/devices") ? Directory.GetDirectories("/sys/bus/pci/devices").Length : 0;
            Assert.Equal(expected, devices.Count);
            // The first hardware id must be the full form, such as
            // PCI\VEN_8086&DEV_1234&SUBSYS_00008086&REV_01, in upper-case hex of 4, 4, 8 and 2
            // digits, and DeviceId must start with that id and a backslash.
            Assert.All(devices, d => Assert.Matches(@"^PCI\\VEN_[0-9A-F]{4}&DEV_[0-9A-F]{4}&SUBSYS_[0-9A-F]{8}&REV_[0-9A-F]{2}$", d.HardwareIds[0]));
            Assert.All(devices, d => Assert.StartsWith(d.HardwareIds[0] + "\\", d.DeviceId));
        }

        [Fact]
        public void DriversWithSubsysHardwareIdsAreOemCustomized()
        {
            string infFolder = Directory.CreateDirectory(Path.Combine(_folder, "inf")).FullName;
            string oemInf = Path.Combine(infFolder, "oem.inf");
            string genericInf = Path.Combine(infFolder, "generic.inf");
            // The two INF files differ only in whether the hardware id carries a SUBSYS part.
            File.WriteAllText(oemInf, "[Intel.NTamd64]\n%Nic% = Install, PCI\\VEN_8086&DEV_15F3&SUBSYS_00008086\n");
            File.WriteAllText(genericInf, "[Intel.NTamd64]\n%Nic% = Install, PCI\\VEN_8086&DEV_15F3\n");
            var controller = new DriverController();
            var oem = new Driver(new MutableDriver { InfFile = oemInf, Description = "NIC" });
            var generic = new Driver(new MutableDriver { InfFile = genericInf, Description = "NIC" });

            controller.SetDriverOemCustomized(oem, _logging);
            controller.SetDriverOemCustomized(generic, _logging);

            // Only the driver whose INF lists a SUBSYS id is expected to be flagged.
            Assert.True(oem.IsOemCustomizedNoDetect);
            Assert.False(generic.IsOemCustomizedNoDetect);
            // The test also expects a copy of oem.inf, with the same text, directly in _folder
            // next to the log file.
            Assert.Equal(File.ReadAllText(oemInf), File.ReadAllText(Path.Combine(_folder, "oem.inf")));
        }

        [Fact]
        public void MostRecentNonMicrosoftDriverSkipsInboxAndNotInstalledDrivers()
        {
            var mutable = new MutableDevice { DeviceId = @"PCI\VEN_8086&DEV_15F3\1" };
            mutable.Drivers.Add(new MutableDriver { Description = "old", Manufacturer = "Intel", Version = new Version(1, 0), IsInstalled = true });
            mutable.Drivers.Add(new MutableDriver { Description = "unknown", Manufacturer = "Intel", Version = null, IsInstalled = true });
            mutable.Drivers.Add(new MutableDriver { Description = "newest", Manufacturer = "Intel", Version = new Version(2, 5), IsInstalled = true });
            mutable.Drivers.Add(new MutableDriver { Description = "inbox", Manufacturer = "Microsoft", Version = new Version(9, 0), IsInstalled = true });
            // Worked case: the Microsoft driver (9.0) and the uninstalled one (3.0) are newer but
            // must be skipped, and so must the null-version driver, which leaves 2.5 winning over
            // 1.0.
            mutable.Drivers.Add(new MutableDriver { Description = "staged", Manufacturer = "Intel", Version = new Version(3, 0), IsInstalled = false });
            var telemetry = new RecordingTelemetry();

            var driver = new DriverController().GetMostRecentNonMicrosoftDriver(new Device(mutable), _logging, telemetry);

            Assert.Equal("newest", driver.Description);
            // The null version is expected to be reported exactly once, as
            // GetMostRecentDriverNullVersionException.
            Assert.IsType<GetMostRecentDriverNullVersionException>(Assert.Single(telemetry.Exceptions));
        }
    }
}
