/*
 * Checks how telemetry turns exceptions and machine snapshots into files under a per-test
 * temporary folder. Exceptions recorded through the controller are read back from the local
 * event-log files and parsed as XML. Snapshots must be written under the local application-data
 * folder and must not be written through a symbolic link. Environment variables redirect both
 * outputs into the temporary folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using Intel.DSA.CommonCore.Controllers.Telemetry;
using Intel.DSA.CommonCore.Interop;
using Intel.DSA.CommonCore.Models.Telemetry;
using Xunit;

namespace Intel.DSA.CommonCore.Tests
{
    public class TelemetryTests
    {
        /// <summary>
        /// Every event and snapshot element is read in this XML namespace.
        /// </summary>
        private static readonly XNamespace Intel = "https://www.intel.com";
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own fresh folder.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "dsa-telemetry-" + Guid.NewGuid());

        [Fact]
        public void ExceptionsAreWrittenToTheEventLogAsXmlEvents()
        {
            // The local: event-log type makes Mono store entries as files under the folder, so
            // they can be read back.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + _folder);
            var telemetry = new TelemetryController(new DcaTelemetry());

            // With the bridge flag set, the exception type gets the FB: prefix, and a
            // 150-character message is cut to 100 characters: 97 kept plus "...".
            telemetry.RecordException(new InvalidOperationException(new string('m', 150)), typeof(TelemetryTests), true, "Install");
            telemetry.RecordException(new IOException("disk full"), typeof(TelemetryTests), "Parse");

            // Only entries with instance ID 2003 from source DSAService count. The XML starts at
            // "<?xml", and trailing NULs, spaces and newlines are trimmed so it parses.
            var events = Directory.GetFiles(_folder, "*.log", SearchOption.AllDirectories).Select(File.ReadAllText)
                .Where(e => e.Contains("InstanceID: 2003") && e.Contains("Source: DSAService"))
                .Select(e => XDocument.Parse(e.Substring(e.IndexOf("<?xml", StringComparison.Ordinal)).TrimEnd('\0', ' ', '\n')).Root)
                .ToList();
            var bridge = events.Single(e => e.Element(Intel + "MethodName").Value == "Install");
            Assert.Equal("FB:Err:InvalidOperationException", bridge.Element(Intel + "ExceptionType").Value);
            Assert.Equal(new string('m', 97) + "...", bridge.Element(Intel + "Message").Value);
            Assert.Equal(typeof(TelemetryTests).FullName, bridge.Element(Intel + "ClassName").Value);
            var service = events.Single(e => e.Element(Intel + "MethodName").Value == "Parse");
            // Without the flag, only the Err: prefix is added.
            Assert.Equal("Err:IOException", service.Element(Intel + "ExceptionType").Value);
            Assert.Equal("disk full", service.Element(Intel + "Message").Value);
        }

        [Fact]
        public void SnapshotIsWrittenUnderLocalAppDataButNotThroughASymbolicLink()
        {
            string previous = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            // On Linux, the local application-data folder is resolved from XDG_DATA_HOME, so the
            // snapshot lands under the temporary folder.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", _folder);
            try
            {
                string snapshotPath = Path.Combine(_folder, "Intel", "SUR", "IDSA", "dsa-snapshot.xml");
                var serializer = new XmlSerializer(typeof(TelemetrySnapshot));
                var writer = new StringWriter();
                serializer.Serialize(writer, new TelemetrySnapshot { Locale = "en-US-POSIX-long", BIOSDate = "01/02/2024 00:00:00" });

                new DcaTelemetry().WriteSnapshot(writer.ToString(), false);

                var snapshot = XDocument.Parse(File.ReadAllText(snapshotPath)).Root;
                // Locale is cut to 10 characters: "en-US-POSIX-long" becomes "en-US-POSI".
                Assert.Equal("en-US-POSI", snapshot.Element(Intel + "Locale").Value);
                Assert.Equal("01/02/2024 00:00:00", snapshot.Element(Intel + "BIOSDate").Value);

                string elsewhere = Path.Combine(_folder, "elsewhere.xml");
                File.WriteAllText(elsewhere, "untouched");
                File.Delete(snapshotPath);
                // The snapshot path is replaced by a link to another file, so the second write
                // could only reach that file by following the link.
                Process.Start("ln", $"-s \"{elsewhere}\" \"{snapshotPath}\"").WaitForExit();

                new DcaTelemetry().WriteSnapshot("<DSASnapshot/>", false);

                Assert.Equal("untouched", File.ReadAllText(elsewhere));
            }
            finally
            {
                // Restored even on failure, because tests run one at a time in a shared process.
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", previous);
            }
        }

        [Fact]
        public void RunningSystemIsNotShuttingDown()
        {
            // A live test process must not see the system as shutting down.
            Assert.False(new User32Controller().IsSystemShuttingDown());
        }
    }
}
