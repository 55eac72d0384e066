/*
 * In-memory checks of data models. They cover the JSON round trip of scan results, local-time
 * formatting of install history, merging of operating-system lists, deep cloning of inventory
 * trees, choice of an OEM link and freezing a clock. The tests share no state and touch no
 * registry or files.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using DSAClientCore.Models;
using Intel.DSA.CommonCore.Controllers.Computer;
using Intel.DSA.CommonCore.Rules.Models;
using Intel.DSA.CrossCommonCore.Models;
using Intel.DSA.CrossCommonCore.Rules.Enums;
using Xunit;

namespace Intel.DSA.CommonCore.Tests
{
    public class ModelTests
    {
        [Fact]
        public void ScanResultsRoundTripThroughJson()
        {
            var results = new ScanResults
            {
                ManufacturerName = "Intel",
                AutoStartAvailableUpdateIds = new List<int> { 3, 5 },
                AvailableUpdates = new List<AvailableUpdate> { new AvailableUpdate { Id = 3, Name = "Wi-Fi", ShowLaunchMessage = true } },
                IntelSoftware = new List<IntelSoftware> { new IntelSoftware { Name = "Intel Arc Control" } },
            };
            // UpdateIds is added to after construction, so a new IntelSoftware must already hold a
            // list.
            results.IntelSoftware[0].UpdateIds.Add(3);

            // Lower-casing one property name checks that FromJson matches names regardless of
            // case.
            var copy = ScanResults.FromJson(results.ToString().Replace("\"ManufacturerName\"", "\"manufacturername\""));

            Assert.Equal("Intel", copy.ManufacturerName);
            Assert.Equal(new[] { 3, 5 }, copy.AutoStartAvailableUpdateIds);
            Assert.True(Assert.Single(copy.AvailableUpdates).ShowLaunchMessage);
            Assert.Equal(new[] { 3 }, Assert.Single(copy.IntelSoftware).UpdateIds);
            // Whitespace-only input is expected to give null rather than an empty object or an
            // exception.
            Assert.Null(ScanResults.FromJson(" "));
        }

        [Fact]
        public void InstallHistoryTimestampIsLocalizedForEnglishAndThai()
        {
            var entry = new PersistentInstallHistoryEntry { Id = 4, Name = "BIOS", Timestamp = new DateTime(2024, 3, 5, 14, 7, 0, DateTimeKind.Utc) };
            // Passing a fixed converter instead of the machine's time zone keeps the result
            // independent of where the test runs: 14:07 UTC plus two hours gives 16:07.
            Func<DateTime, DateTime> plusTwoHours = utc => utc.AddHours(2);

            // English puts the marker before a 12-hour time, so 16:07 becomes PM 4:07. Thai keeps
            // the 24-hour time followed by a suffix.
            Assert.Equal("2024-03-05 PM 4:07", new InstallHistoryEntry(entry, UserLanguage.En, new CultureInfo("en-US"), plusTwoHours).Timestamp);
            Assert.Equal("2024-03-05 16:07 น", new InstallHistoryEntry(entry, UserLanguage.Th, new CultureInfo("th-TH"), plusTwoHours).Timestamp);
        }

        [Fact]
        public void AddCollectionAddsOnlyMissingOperatingSystems()
        {
            var supported = new OsDetailsCollection(new OsDetails { DsaId = "W10x64", IntelId = "88002" });
            var update = new OsDetailsCollection(new List<OsDetails> { new OsDetails { DsaId = "W10x64" }, new OsDetails { DsaId = "W11x64", IntelId = "91001" } });

            // The first merge adds only W11x64, because W10x64 is already present by DsaId, and
            // returns true. The second finds nothing new and returns false, and the count of 2
            // shows no duplicate was added.
            Assert.True(supported.AddCollection(update));
            Assert.False(supported.AddCollection(update));
            Assert.Equal(2, supported.Count);
            Assert.Equal("W11x64", supported.FindByIntelId("91001").DsaId);
            // Removal also matches by DsaId, since the entry passed in has no IntelId.
            Assert.True(supported.RemoveCollection(new OsDetailsCollection(new OsDetails { DsaId = "W10x64" })));
            Assert.False(supported.ContainsId("W10x64"));
        }

        [Fact]
        public void ClonedInventoryTreeIsIndependentOfItsSource()
        {
            var root = new SystemInventoryNode { Name = "Computer" };
            var cpu = root.AddNewChildNode();
            cpu.Name = "Processor";
            cpu.Value = "Core i7";
            var label = root.AddNewChildNode();
            label.NameOnly = true;
            label.Value = "ignored";

            var clone = root.Clone();
            // Changing the source after Clone checks that children were copied and not shared. The
            // new value and the third child must not appear in the clone.
            cpu.Value = "changed";
            root.AddNewChildNode();

            Assert.Equal(2, clone.Children.Count);
            Assert.Equal("Core i7", clone.Children[0].Value);
            // The NameOnly node's value is expected to be dropped in the clone.
            Assert.Null(clone.Children[1].Value);
        }

        [Fact]
        public void OemUriFallsBackToTheSupportLink()
        {
            var supportOnly = new OemSupportContactInfo(new OemSupportContactInfoJson { Name = "OEM", SupportLink = "https://support.oem.example/", Patterns = new List<string> { "OEM*" } });
            var both = new OemSupportContactInfo(new OemSupportContactInfoJson { SupportLink = "https://support.oem.example/", SoftwareLink = "https://software.oem.example/", Patterns = new List<string>() });

            // With no SoftwareLink the support link is used; when both links are set, the software
            // link wins.
            Assert.Equal(new Uri("https://support.oem.example/"), supportOnly.OemUri);
            Assert.Equal(new Uri("https://software.oem.example/"), both.OemUri);
            Assert.Equal(new[] { "OEM*" }, supportOnly.NameMatchPatterns);
        }

        [Fact]
        public void SetDateTimeFreezesTheClock()
        {
            var time = new Time();
            var frozen = new DateTime(2030, 1, 1, 0, 0, 0, DateTimeKind.Utc);

            // Before SetDateTime the clock follows real time, checked within a one-minute
            // tolerance.
            Assert.True((DateTime.UtcNow - time.UtcNow).Duration() < TimeSpan.FromMinutes(1));
            time.SetDateTime(frozen);
            Assert.Equal(frozen, time.UtcNow);
        }
    }
}
