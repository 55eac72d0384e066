/*
 * Records telemetry in two ways: event text goes to the Windows event log under the "DSAService"
 * source, and a snapshot string is written as an XML file under the local application data folder.
 * The snapshot folder is built one level at a time, and the file-system controller checks each
 * parent before the next level is created in it. The finished folder and the target file are
 * checked again before the write. Failures in either method are swallowed, so callers get no
 * signal of success.
 */
using System;
using System.Diagnostics;
using System.IO;
using Intel.DSA.CommonCore.Interfaces;
using Intel.DSA.CommonCore.Interop;
using Intel.DSA.CommonCore.Models.Telemetry;
using Intel.DSA.CommonCore.Controllers.Computer;
using Intel.DSA.CommonCore.Enums;

namespace Intel.DSA.CommonCore.Controllers.Telemetry
{
    public class DcaTelemetry : ITelemetryWriter
    {
        /// <summary>
        /// Nested in this order, giving LocalApplicationData\Intel\SUR\IDSA as the snapshot folder.
        /// </summary>
        private static readonly string[] _dcaDataDirectories = {"Intel", "SUR", "IDSA"};

        public void WriteEvent(string eventData, TelemetryEventIds telemetryEventId)
        {
            if (eventData == null)
            {
                return;
            }

            try
            {
                using (var eventLog = new EventLog {Source = "DSAService"})
                {
                    // The enum value is cast to int and used as the entry's event id.
                    eventLog.WriteEntry(eventData, EventLogEntryType.Information, (int) telemetryEventId);
                }
            }
            catch
            {
                // ignored
            }
        }

        public void WriteSnapshot(string snapshot, bool secureDirectory)
        {
            if (snapshot == null)
            {
                return;
            }

            // ptr receives the redirection state that must be handed back to the revert call at
            // the end.
            var ptr = IntPtr.Zero;
            // File-system redirection for WOW64 is turned off so paths resolve to the native
            // folders; if that fails, nothing is written.
            if (!Kernel32Wrapper.Wow64DisableWow64FsRedirection(ref ptr))
            {
                return;
            }

            try
            {
                IFileSystemSafety fileSystemSafetyController = new FileSystemSafetyController(new FileSystemController());
                var localAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

                var currentDir = localAppData;
                foreach (var dirName in _dcaDataDirectories)
                {
                    // On the first pass this checks LocalApplicationData itself before "Intel" is
                    // created in it.
                    if (fileSystemSafetyController.IsDirectorySafe(currentDir, false) != PathSafetyEnum.SafeDirectory)
                    {
                        throw new Exception(currentDir + " is not a safe directory");
                    }

                    // secureDirectory picks the kind of directory created; only one of the two
                    // create calls runs per level.
                    if (secureDirectory && !fileSystemSafetyController.CreateLocalSystemDirectory(currentDir, dirName))
                    {
                        throw new Exception("Could not create " + Path.Combine(currentDir, dirName));
                    }

                    if (!secureDirectory && !fileSystemSafetyController.CreateAllAccessDirectory(currentDir, dirName))
                    {
                        throw new Exception("Could not create " + Path.Combine(currentDir, dirName));
                    }

                    currentDir = Path.Combine(currentDir, dirName);
                }

                // The loop only checks parents, so the final "IDSA" folder is checked here.
                if (fileSystemSafetyController.IsDirectorySafe(currentDir, false) != PathSafetyEnum.SafeDirectory)
                {
                    throw new Exception(currentDir + " is not a safe directory");
                }

                var snapshotFilePath = Path.Combine(currentDir, "dsa-snapshot.xml");

                if (fileSystemSafetyController.IsFileSafe(snapshotFilePath, false) != PathSafetyEnum.SafeFile)
                {
                    throw new Exception(snapshotFilePath + " is not a safe file");
                }

                File.WriteAllText(snapshotFilePath, snapshot);
            }
            catch
            {
                // ignored
            }

            // Placed after the catch, so redirection is restored even when an exception was
            // swallowed.
            Kernel32Wrapper.Wow64RevertWow64FsRedirection(ptr);
        }
    }
}
