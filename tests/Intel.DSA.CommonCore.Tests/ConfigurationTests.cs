/*
 * xUnit tests of the configuration helpers and of the Windows-side detection code. They cover
 * filtering configurations for this PC, picking a download file, matching wildcard hardware ids,
 * copying a driver update through UpdateInstall, reading MSI versions from the registry, packing
 * MSI GUIDs and reading SSD models. Most tests build their input with the private Configuration
 * helper, which gives every configuration Id 42 and one component of the given category. The
 * registry test writes real keys under LocalMachine and removes them in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DSAClientCore.Controllers.Computer;
using DSAServiceCore.Models;
using Intel.DSA.CommonCore.Controllers.Computer;
using Intel.DSA.CommonCore.Enums;
using Intel.DSA.CommonCore.Helpers;
using Intel.DSA.CommonCore.Rules.Controllers.Configuration;
using Intel.DSA.CommonCore.Rules.Enums;
using Intel.DSA.CommonCore.Rules.Models;
using Xunit;

namespace Intel.DSA.CommonCore.Tests
{
    public class ConfigurationTests
    {
        /// <summary>
        /// xUnit runs each test on a fresh instance, so every test gets its own GUID-named temp
        /// folder and its own log file.
        /// </summary>
        private readonly TraceSourceHelper _logging = new TraceSourceHelper(Path.Combine(Path.GetTempPath(), "dsa-config-" + Guid.NewGuid(), "config.log"));

        [Fact]
        public void ConfigurationsAreFilteredForThisPc()
        {
            var intelOnly = Configuration(ComponentCategory.Chipset);
            // Limited to one board: IncludeConfiguration is expected to reject it when no board or
            // another board is passed, and to accept the same board in lower case, so the board
            // match ignores case.
            intelOnly.IntelSystemOnly = true;
            intelOnly.BoardNumbers.Add("NUC11PAB");
            var graphics = Configuration(ComponentCategory.Graphics);

            Assert.False(SoftwareConfigurationHelper.IncludeConfiguration(intelOnly, false, _logging));
            Assert.False(SoftwareConfigurationHelper.IncludeConfiguration(intelOnly, false, _logging, "NUC8BEB"));
            Assert.True(SoftwareConfigurationHelper.IncludeConfiguration(intelOnly, false, _logging, "nuc11pab"));
            // A plain graphics configuration is expected to be included when the second argument
            // is false and excluded when it is true.
            Assert.True(SoftwareConfigurationHelper.IncludeConfiguration(graphics, false, _logging));
            Assert.False(SoftwareConfigurationHelper.IncludeConfiguration(graphics, true, _logging));
            // A configuration with no components is expected to be excluded.
            Assert.False(SoftwareConfigurationHelper.IncludeConfiguration(new SoftwareConfiguration(), false, _logging));
        }

        [Fact]
        public void PickFilePrefersMsiOverExe()
        {
            var exe = new SoftwareConfigurationFile { Url = "https://downloads.vendor.example/tool.exe" };
            var msi = new SoftwareConfigurationFile { Url = "https://downloads.vendor.example/tool.msi" };

            // Assert.Same checks for the very instance, and both list orders must give the .msi,
            // so the choice does not depend on position.
            Assert.Same(msi, SoftwareConfigurationHelper.PickFile(new List<SoftwareConfigurationFile> { exe, msi }));
            Assert.Same(msi, SoftwareConfigurationHelper.PickFile(new List<SoftwareConfigurationFile> { msi, exe }));
        }

        [Fact]
        public void HardwareIdWildcardsMatchLocalHardwareIds()
        {
            var hardwareIds = new[] { @"PCI\VEN_8086&DEV_A0C8&SUBSYS_00008086&REV_20", @"PCI\VEN_8086&DEV_A0C8" };

            // Both ids match the pattern (? takes the 8, and * takes the rest or nothing), and the
            // first, fuller id is expected back; the 10DE vendor matches neither id.
            Assert.True(SoftwareConfigurationHelper.IsComponentHardwareIdRegex(@"PCI\VEN_8086&DEV_A0C?*"));
            Assert.Equal(hardwareIds[0], SoftwareConfigurationHelper.GetHardwareIdRegexMatch(hardwareIds, @"PCI\VEN_8086&DEV_A0C?*"));
            Assert.False(SoftwareConfigurationHelper.IsHardwareIdRegexMatch(hardwareIds, @"PCI\VEN_10DE&DEV_*"));
        }

        [Fact]
        public void DriverUpdateRoundTripsThroughUpdateInstall()
        {
            var configuration = Configuration(ComponentCategory.Wireless);
            configuration.PickedFile = new SoftwareConfigurationFile { Url = "https://downloads.vendor.example/wifi.exe", Hash = "ab12", Size = 4096 };

            var update = MutableUpdate.CreateDriverUpdate(configuration, "23.20", "23.20.0.4", "1/2/2024", false, @"PCI\VEN_8086&DEV_2725", ComponentCategory.Wireless);
            update.UseLaunchMessage = true;
            // UseLaunchMessage is set after creation, so the copy must carry later changes too,
            // not only what CreateDriverUpdate set.
            var copy = new MutableUpdate(new UpdateInstall(update));

            // 42 comes from the Configuration helper; Version is expected to be the first version
            // argument, 23.20, and FileName the last part of the picked file's URL.
            Assert.Equal(42, copy.Id);
            Assert.Equal("23.20", copy.Version);
            Assert.Equal("wifi.exe", copy.FileName);
            Assert.True(copy.UseLaunchMessage);
            Assert.Equal(new[] { @"PCI\VEN_8086&DEV_2725" }, copy.TelemetryMatchingHardware);
        }

        [Fact]
        public void ProgramDetectionReadsMsiVersionsFromTheRegistry()
        {
            var registry = new RegistryController();
            // The test points the global registry at the same controller it writes the keys with.
            Global.Registry = registry;
            var msi = new MsiController(_logging);
            Guid older = Guid.NewGuid(), newer = Guid.NewGuid(), upgradeCode = Guid.NewGuid();
            string uninstall = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";
            string upgradeCodes = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Installer\UpgradeCodes\" + MsiController.EncodeGuid(upgradeCode);
            // Guid.ToString gives the form without braces, so braces are added to name the
            // uninstall keys; the UpgradeCodes key is named by the packed upgrade code, and its
            // two values by the packed product codes.
            var keys = new List<string> { uninstall + "{" + older + "}", uninstall + "{" + newer + "}", upgradeCodes };
            keys.ForEach(k => registry.CreateKeyIfNotExist(Microsoft.Win32.RegistryHive.LocalMachine, k));
            try
            {
                registry.SetStringValue(Microsoft.Win32.RegistryHive.LocalMachine, keys[0], "DisplayVersion", "2.9.1");
                registry.SetStringValue(Microsoft.Win32.RegistryHive.LocalMachine, keys[1], "DisplayVersion", "2.10.0");
                registry.SetStringValue(Microsoft.Win32.RegistryHive.LocalMachine, upgradeCodes, MsiController.EncodeGuid(older), "");
                registry.SetStringValue(Microsoft.Win32.RegistryHive.LocalMachine, upgradeCodes, MsiController.EncodeGuid(newer), "");
                var program = Configuration(ComponentCategory.Audio);
                // Guid detection with the older product code is expected to return that product's
                // DisplayVersion, 2.9.1, and the matching component.
                program.Components[0].DetectionType = DetectionType.Guid;
                program.Components[0].DetectionValues.Add(older.ToString());

                Assert.Equal("2.9.1", new ProgramDetectionController(msi, _logging).DetectProgram(program, out var matched));
                Assert.Same(program.Components[0], matched);
                // Both products share the upgrade code, and 2.10.0 is expected over 2.9.1, which
                // only a numeric comparison gives, since 2.9.1 sorts higher as text.
                Assert.Equal("2.10.0", msi.GetVersionFromUpgradeCode(upgradeCode, registry));
            }
            finally
            {
                // Runs even when an assertion fails, so the LocalMachine keys do not outlive the
                // test.
                keys.ForEach(k => registry.DeleteKey(Microsoft.Win32.RegistryHive.LocalMachine, k));
            }
        }

        [Fact]
        public void MsiGuidsEncodeToThePackedForm()
        {
            var guid = new Guid("12345678-abcd-ef01-2345-6789abcdef01");

            // Worked example: each of the first three groups is reversed digit by digit (12345678
            // to 87654321, abcd to dcba, ef01 to 10fe), then each remaining byte has its two hex
            // digits swapped (23 to 32, 45 to 54, and so on up to 01 to 10).
            Assert.Equal("87654321dcba10fe32547698badcfe10", MsiController.EncodeGuid(guid));
            Assert.Equal(guid, MsiController.DecodeGuid(MsiController.EncodeGuid(guid)));
        }

        [Fact]
        public void SsdModelIsTakenFromTheDeviceName()
        {
            var ssd = new DetectedSsd { DeviceName = "NVMe INTEL SSDPEKNW512G8", DeviceNameDisplay = "Intel SSD 660p" };

            Assert.True(ssd.IsIntelSsd());
            // The model is expected to be the last word of DeviceName, while DeviceNameDisplay
            // passes unchanged into DetectedIntelSsd.
            Assert.Equal("SSDPEKNW512G8", ssd.GetModel());
            Assert.Equal("Intel SSD 660p", new DetectedIntelSsd(ssd).DeviceNameDisplay);
            // A name without the vendor word is expected to fail the check.
            Assert.False(new DetectedSsd { DeviceName = "Samsung SSD 980" }.IsIntelSsd());
        }

        private static SoftwareConfiguration Configuration(ComponentCategory category)
        {
            // Components is added to without being assigned here, so SoftwareConfiguration must
            // create the list itself.
            var configuration = new SoftwareConfiguration { Id = 42, Name = category + " package", Version = "1.0" };
            configuration.Components.Add(new SoftwareConfigurationComponent { Category = category });
            return configuration;
        }
    }
}
