/*
 * Checks that TraceSourceHelper writes an error as one tab-separated line in a log whose folder
 * the test never creates. It also checks that SaveLogFileNoBackup writes text into a named file in
 * that folder.
 */
using System;
using System.IO;
using Intel.DSA.CommonCore.Helpers;
using Xunit;

namespace Intel.DSA.CommonCore.Tests
{
    public class LoggingTests
    {
        [Fact]
        public void ErrorsLandInTheLogFileInTabFormat()
        {
            string folder = Path.Combine(Path.GetTempPath(), "dsa-log-" + Guid.NewGuid());
            var logging = new TraceSourceHelper(Path.Combine(folder, "dsa.log"));
            logging.TraceError("disk\tfull", new IOException("no space"), typeof(LoggingTests), "Write");
            logging.SaveLogFileNoBackup("inf text", "driver.inf");

            string line = File.ReadAllLines(Path.Combine(folder, "dsa.log"))[0];
            // The fields after the first are level, type name, member, "()", and then message with
            // exception. The tab inside the message is expected to appear as '|' so it cannot
            // split a field.
            string[] fields = line.Split('\t');
            Assert.Equal("Error", fields[1]);
            Assert.Equal(typeof(LoggingTests).FullName, fields[2]);
            Assert.Equal("Write", fields[3]);
            Assert.Equal("()", fields[4]);
            Assert.StartsWith("disk|full: System.IO.IOException: no space", fields[5]);
            Assert.Equal("inf text", File.ReadAllText(Path.Combine(folder, "driver.inf")));
        }
    }
}
