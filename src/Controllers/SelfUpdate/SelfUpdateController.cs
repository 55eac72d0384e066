/*
 * Helpers for the self-update flow: deciding from version numbers and build kind whether an update
 * is needed, checking a downloaded installer's file version, building the installer download URI
 * and temp file paths, and finding installer processes already running. All members are static and
 * keep no state. The filename patterns used to name temp installers are the same ones used to
 * search for them, and the process-name match on IDSAInstaller also covers processes started from
 * those temp files. Process filtering uses WMI queries to drop the current process's direct parent
 * and children, and many methods swallow exceptions and return a fallback value.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Text;
using Intel.DSA.CommonCore.Enums;
using Intel.DSA.CommonCore.Helpers;
using Intel.DSA.CommonCore.Interfaces;
using Intel.DSA.CommonCore.Models.Telemetry;

namespace Intel.DSA.CommonCore.Controllers.SelfUpdate
{
    public class SelfUpdateController
    {
        /// <summary>
        /// Returns true, meaning no update is needed, when auto-update is disabled, the versions
        /// are equal, a prod build runs a newer version, or a dev build runs a version ahead in
        /// major, minor or build; any exception, including one from a null argument, is logged and
        /// also yields true.
        /// </summary>
        public static bool IsUpToDate(Version serverDataInstallerVersion, Version runningVersion, ISettingsRead settings)
        {
            bool retValue;
            try
            {
                if (settings.GetDisableAutoSelfUpdate())
                {
                    CrossSolutionCommon.SafeLogInfo("Automatic self-updates are disabled.", typeof(SelfUpdateController), "IsUpToDate");
                    return true;
                }

                int versionComparison = runningVersion.CompareTo(serverDataInstallerVersion);
                bool runningMajorMinorEquals = versionComparison > 0
                                               && (
                                                   runningVersion.Major > serverDataInstallerVersion.Major
                                                   || runningVersion.Major == serverDataInstallerVersion.Major && runningVersion.Minor > serverDataInstallerVersion.Minor
                                                   || runningVersion.Major == serverDataInstallerVersion.Major && runningVersion.Minor == serverDataInstallerVersion.Minor && runningVersion.Build > serverDataInstallerVersion.Build
                                               );

                if (versionComparison == 0)
                {
                    retValue = true;
                }
                else if (Common.BuildKind.IsProdBuild() && versionComparison > 0)
                {
                    // Prod builds accept any newer running version, a revision-only lead included.
                    CrossSolutionCommon.SafeLogInfo("The currently running version is newer than the server data version in the current source environment.", typeof(SelfUpdateController), "IsUpToDate");
                    retValue = true;
                }
                else if (Common.BuildKind.IsDevBuild() && runningMajorMinorEquals)
                {
                    // Dev builds need the stricter lead computed above, so a revision-only lead
                    // still counts as out of date.
                    CrossSolutionCommon.SafeLogInfo("The currently running version is newer than the server data version in the current source environment.", typeof(SelfUpdateController), "IsUpToDate");
                    retValue = true;
                }
                else
                {
                    // Reached for an older running version, and for a newer one when the build
                    // kind is neither prod nor dev, or dev with only a revision lead.
                    retValue = false;
                }
            }
            catch (Exception caughtEx)
            {
                CrossSolutionCommon.SafeLogError("Error determining if IDSA is up-to-date. Defaulting to yes.", caughtEx, typeof(SelfUpdateController), "IsUpToDate");
                retValue = true;
            }

            return retValue;
        }

        /// <summary>
        /// Reads the file's ProductVersion and parses it as a Version; a missing file or a
        /// ProductVersion that Version cannot parse ends in the catch, which logs, records
        /// telemetry and returns false.
        /// </summary>
        public static bool IsDownloadedInstallerExpectedVersion(string downloadFilename, Version serverDataInstallerVersion, Version installedVersion)
        {
            Version actualVersion = null;
            try
            {
                FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(downloadFilename);
                actualVersion = new Version(fileVersionInfo.ProductVersion);

                bool isSameOrLaterVersion = actualVersion.CompareTo(serverDataInstallerVersion) >= 0;
                if (!Common.IsProdBuild())
                {
                    isSameOrLaterVersion = actualVersion.CompareTo(installedVersion) != 0;
                }

                return isSameOrLaterVersion;
            }
            catch (Exception caughtEx)
            {
                CrossSolutionCommon.SafeLogError("Failed to compare downloaded installer version with installed DSA version", caughtEx, typeof(SelfUpdateController), "IsDownloadedInstallerExpectedVersion");
                // actualVersion is still null in this message when the failure came before or
                // during parsing.
                Global.Telemetry.RecordException(new FailedDownloadInstallerCompareException(string.Format("Downloaded: {0} Data: {1}", actualVersion, serverDataInstallerVersion)), typeof(SelfUpdateController), false, "IsDownloadedInstallerExpectedVersion");
                return false;
            }
        }

        public static Uri GetInstallerUri(SourceEnvironment env, Version currentVersion)
        {
            return GetInstallerUri(env, currentVersion.ToString());
        }

        public static Uri GetInstallerUri(SourceEnvironment env, string identifier)
        {
            string hostname = InstallationHelpers.GetCloudHostname(env);
            return new Uri($"https://{hostname}/installer/{identifier}");
        }

        public static string GetSavedInstallerRandomFilepath()
        {
            // GetRandomFileName returns a name such as ab12cd34.efg; dropping the extension and
            // substituting it for * gives IDSAInstallerab12cd34.exe in the temp folder, which
            // matches the pattern GetDownloadedInstallerFiles searches for.
            string randomszFilePart = Path.GetFileNameWithoutExtension(Path.GetRandomFileName());
            string installerFilename = SelfUpdateController.GetDownloadedInstallerFilenamePattern().Replace("*", randomszFilePart);
            return Path.Combine(Path.GetTempPath(), installerFilename);
        }

        public static string GetUpdateServiceInstallerRandomFilepath()
        {
            // Same scheme with the IDSAUpdate pattern, which GetUpdateServiceInstallerFiles
            // matches later.
            string randomszFilePart = Path.GetFileNameWithoutExtension(Path.GetRandomFileName());
            string installerFilename = SelfUpdateController.GetUpdateServiceInstallerFilenamePattern().Replace("*", randomszFilePart);
            return Path.Combine(Path.GetTempPath(), installerFilename);
        }

        public static FileInfo[] GetDownloadedInstallerFiles()
        {
            string tempDir = SelfUpdateController.GetDownloadedInstallerDir();
            DirectoryInfo tempDirInfo = new DirectoryInfo(tempDir);
            // Searches only the top level of the temp folder; changing the pattern would leave
            // files saved under the old name unmatched.
            return tempDirInfo.GetFiles(SelfUpdateController.GetDownloadedInstallerFilenamePattern());
        }

        public static FileInfo[] GetUpdateServiceInstallerFiles()
        {
            string tempDir = SelfUpdateController.GetDownloadedInstallerDir();
            DirectoryInfo tempDirInfo = new DirectoryInfo(tempDir);
            return tempDirInfo.GetFiles(SelfUpdateController.GetUpdateServiceInstallerFilenamePattern());
        }


        /* This function gets list of all running DSA installer processes*/
        public static List<Process> GetRunningIdsaInstallers()
        {
            List<Process> retProcesses = new List<Process>();

            try
            {
                // ProcessName carries no .exe extension, so the prefix test also matches
                // installers launched from the temp files named by
                // GetSavedInstallerRandomFilepath; if enumeration throws, the empty list is
                // returned.
                retProcesses = Process.GetProcesses()
                                      .Where(p => p.ProcessName.Equals("Intel-Driver-and-Support-Assistant-Installer", StringComparison.OrdinalIgnoreCase)
                                                  || p.ProcessName.StartsWith("IDSAInstaller", StringComparison.OrdinalIgnoreCase))
                                      .ToList();
            }
            catch
            {
                /* ignore */
            }

            return retProcesses;
        }

        public static List<Process> GetFilteredRunningIdsaInstallers(int currentProcessIdFilter)
        {
            List<Process> retProcesses = new List<Process>();

            try
            {
                // Drops only the process with the given id, e.g. the caller's own.
                retProcesses = GetRunningIdsaInstallers()
                    .Where(p => currentProcessIdFilter != p.Id)
                    .ToList();
            }
            catch
            {
                /* ignore */
            }

            return retProcesses;
        }

        public static List<Process> GetFilteredRunningIdsaInstallers(int currentProcessIdFilter, List<int> callingProcessIdFilters)
        {
            List<Process> retProcesses = new List<Process>();

            try
            {
                // Also drops ids in callingProcessIdFilters and any installer that is the direct
                // parent or a direct child of currentProcessIdFilter; the WMI-backed relation
                // check runs only for candidates that pass the first two tests, and a null list
                // throws inside ToList, which yields an empty result.
                retProcesses = GetRunningIdsaInstallers()
                              .Where(p => p.Id != currentProcessIdFilter
                                          && !callingProcessIdFilters.Contains(p.Id)
                                          && !IsRelatedProcess(currentProcessIdFilter, p.Id))
                              .ToList();
            }
            catch
            {
                /* ignore */
            }

            return retProcesses;
        }

        public static string GetResultDetailsFromRunningIdsaInstallerProcesses(List<Process> runningIdsaInstallerProcesses)
        {
            try
            {
                if (runningIdsaInstallerProcesses.Count > 0)
                {
                    StringBuilder version = new StringBuilder("dsa");
                    foreach (Process process in runningIdsaInstallerProcesses)
                    {
                        try
                        {
                            string fileVersion = process.MainModule?.FileVersionInfo?.FileVersion;
                            if (fileVersion != null)
                            {
                                version.Append("/" + fileVersion);
                            }
                        }
                        catch
                        {
                            /* ignore */
                        }
                    }

                    return version.ToString();
                }

                return "other";
            }
            catch (Exception ex)
            {
                return $"ex/{ex.GetType()}";
            }
        }

        private static string GetDownloadedInstallerDir()
        {
            return Path.GetTempPath();
        }

        private static string GetDownloadedInstallerFilenamePattern()
        {
            return "IDSAInstaller*.exe";
        }

        private static string GetUpdateServiceInstallerFilenamePattern()
        {
            return "IDSAUpdate*.exe";
        }

        private static bool IsRelatedProcess(int currentProcessId, int potentialRelatedId)
        {
            try
            {
                // Checks one level each way: whether potentialRelatedId is the parent of
                // currentProcessId or one of its direct children, so grandchildren are not
                // matched.
                return IsProcessParent(currentProcessId, potentialRelatedId) || IsProcessChild(currentProcessId, potentialRelatedId);
            }
            catch
            {
                return false;
            }
        }

        private static bool IsProcessParent(int currentProcessId, int potentialParentId)
        {
            int? parentProcessId = GetParentProcessId(currentProcessId);
            if (!parentProcessId.HasValue)
            {
                return false;
            }

            return parentProcessId.Value == potentialParentId;
        }

        public static int? GetParentProcessId(int processId)
        {
            try
            {
                // Queries WMI for the process, then resolves ParentProcessId through
                // Process.GetProcessById, which throws when that parent has exited; that case, an
                // unknown process id and a failed query all return null.
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_Process WHERE ProcessId=" + processId.ToString()))
                {
                    return searcher.Get()
                                   .OfType<ManagementObject>()
                                   .Select(p => Process.GetProcessById((int)(uint)p["ParentProcessId"]))
                                   .FirstOrDefault()?
                                   .Id;
                }
            }
            catch { }
            return null;
        }

        private static bool IsProcessChild(int currentProcessId, int potentialChildId)
        {
            List<Process> childProcesses = GetChildProcesses(currentProcessId);
            if (childProcesses.Count == 0) return false;

            return childProcesses.Any(x => x.Id == potentialChildId);
        }

        public static List<Process> GetChildProcesses(int processId)
        {
            List<Process> childrenProcesses = new List<Process>();
            try
            {
                using ManagementObjectSearcher queryObj = new ManagementObjectSearcher($"Select * From Win32_Process Where ParentProcessID={processId}");
                using ManagementObjectCollection items = queryObj.Get();
                // Each child id is turned into a live Process object.
                foreach (ManagementObject item in items)
                {
                    try
                    {
                        childrenProcesses.Add(Process.GetProcessById(Convert.ToInt32(item["ProcessID"])));
                    }
                    catch (ArgumentException) { } // the child has exited since the query
                }
            }
            catch { }
            // A failed WMI query returns whatever was collected so far, possibly an empty list.
            return childrenProcesses;
        }
    }
}
