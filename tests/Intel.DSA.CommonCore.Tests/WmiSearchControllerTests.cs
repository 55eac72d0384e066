/*
 * Checks WMI lookups against a small XML repository that the constructor writes and points to
 * through WMI_REPOSITORY. The repository holds two Win32_PnPSignedDriver instances, an Intel PCI
 * driver and a Microsoft USB hub driver. The tests cover lookup by device ID, instance filters,
 * WHERE-clause queries and the cleanup of OEM values.
 */
using System;
using System.Diagnostics;
using System.IO;
using Intel.DSA.CommonCore.Controllers.Computer;
using Intel.DSA.CommonCore.Enums;
using Intel.DSA.CommonCore.Helpers;
using Xunit;

namespace Intel.DSA.CommonCore.Tests
{
    public class WmiSearchControllerTests
    {
        /// <summary>
        /// Each test gets a new instance, so each one logs to its own folder.
        /// </summary>
        private readonly TraceSourceHelper _logging;

        public WmiSearchControllerTests()
        {
            string folder = Path.Combine(Path.GetTempPath(), "dsa-wmi-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            _logging = new TraceSourceHelper(Path.Combine(folder, "wmi.log"));
            string repository = Path.Combine(folder, "repository.xml");
            // In the XML, &amp; decodes to &, so the stored DeviceID values match the plain
            // strings used by the tests.
            File.WriteAllText(repository, @"<Repository>
  <Namespace Name=""root\CIMV2"">
    <Class Name=""Win32_PnPSignedDriver"">
      <Instance><Property Name=""DeviceID"">PCI\VEN_8086&amp;DEV_A0C8\3&amp;11583659&amp;0&amp;FB</Property><Property Name=""DriverVersion"">10.29.0.5152</Property><Property Name=""DriverProviderName"">Intel Corporation</Property></Instance>
      <Instance><Property Name=""DeviceID"">USB\ROOT_HUB30\4&amp;2D3A</Property><Property Name=""DriverVersion"">10.0.19041.1</Property><Property Name=""DriverProviderName"">Microsoft</Property></Instance>
    </Class>
  </Namespace>
</Repository>");
            Environment.SetEnvironmentVariable("WMI_REPOSITORY", repository);
        }

        [Fact]
        public void GetDriverPropertyReadsTheDriverOfADeviceId()
        {
            var wmi = new WmiSearchController(_logging);

            Assert.Equal("10.29.0.5152", wmi.GetDriverProperty(@"PCI\VEN_8086&DEV_A0C8\3&11583659&0&FB", WmiDriverProperty.DriverVersion));
            // An unknown device ID gives an empty string, not null.
            Assert.Equal("", wmi.GetDriverProperty(@"PCI\VEN_1234&DEV_0000\0", WmiDriverProperty.DriverVersion));
            // The parameterless constructor reads the same repository.
            Assert.Equal("10.29.0.5152", new WmiSearchController().GetDriverProperty(@"PCI\VEN_8086&DEV_A0C8\3&11583659&0&FB", WmiDriverProperty.DriverVersion));
        }

        [Fact]
        public void SearchClassWithInstanceFilterKeepsMatchingInstances()
        {
            var wmi = new WmiSearchController(_logging);
            // Exact match ignores case: "microsoft" matches "Microsoft".
            var exact = wmi.SearchClassWithInstanceFilter(WmiSearchController.DEFAULT_NAMESPACE, "Win32_PnPSignedDriver", "DriverProviderName", "microsoft", SystemGatherNodeFilterMatch.Exact);
            Assert.Single(exact.Instances);
            // A filtered search leaves the class intact, so both instances are still returned
            // afterwards.
            Assert.Equal(2, wmi.SearchClass("Win32_PnPSignedDriver").Instances.Count);

            // Contains also ignores case: "intel" matches "Intel Corporation".
            var contains = new WmiSearchController(_logging).SearchClassWithInstanceFilter(WmiSearchController.DEFAULT_NAMESPACE, "Win32_PnPSignedDriver", "DriverProviderName", "intel", SystemGatherNodeFilterMatch.Contains);
            var instance = Assert.Single(contains.Instances).Value;
            Assert.Equal("10.29.0.5152", instance.Property("DriverVersion").Value);
        }

        [Fact]
        public void ExecuteWmiQueryFiltersByWhereClause()
        {
            var wmi = new WmiSearchController(_logging);

            // The lowercase property name in WHERE still matches DriverProviderName, and each
            // result is named by its DeviceID value.
            var drivers = wmi.ExecuteWmiQuery(WmiSearchController.DEFAULT_NAMESPACE, "SELECT * FROM Win32_PnPSignedDriver WHERE driverprovidername='Microsoft'", "DeviceID");
            Assert.Equal(@"USB\ROOT_HUB30\4&2D3A", Assert.Single(drivers).Name);

            int pid = Process.GetCurrentProcess().Id;
            // Win32_Process is not in the repository, yet the current process is found with a uint
            // ProcessId.
            var processes = wmi.ExecuteWmiQuery(WmiSearchController.DEFAULT_NAMESPACE, "SELECT * FROM Win32_Process WHERE ProcessId=" + pid);
            Assert.Equal((uint)pid, Assert.Single(processes).Property("ProcessId").Value);
        }

        [Fact]
        public void FixComputerSystemValueCleansOemValues()
        {
            var wmi = new WmiSearchController(_logging);

            // The OEM placeholder text becomes null.
            Assert.Null(wmi.FixComputerSystemValue("To Be Filled By O.E.M."));
            // "Corporation " is removed from the value.
            Assert.Equal("Intel NUC Board", wmi.FixComputerSystemValue("Intel Corporation NUC Board"));
            // "NUC11PAHi7" is cut down to "NUC".
            Assert.Equal("NUC", wmi.FixComputerSystemValue("NUC11PAHi7"));
        }
    }
}
