using Intel.DSA.CommonCore.Enums;
using Intel.DSA.CommonCore.Helpers;
using Intel.DSA.CommonCore.Interfaces;
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace Intel.DSA.CommonCore.Controllers.Computer
{
    public class InstallationHelper: LoggingBaseClass
    {
        private readonly ILogging _logging;
        private const string DEFAULT_INSTALLER_NAME = "setup.exe";        
        private const string ALL_EXES_PATTERN = "*.exe";        
        private const string ALL_INFS_PATTERN = "*.inf";        
        private const string ALL_MSIS_PATTERN = "*.msi";

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool Wow64DisableWow64FsRedirection(ref IntPtr ptr);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool Wow64RevertWow64FsRedirection(IntPtr ptr);

        public InstallationHelper(ILogging logging)
        {
            _logging = logging;
        }

        /// <summary>
        /// Starts the desired executable with the desired arguments
        /// </summary>
        /// <param name="filePath">The full path to the exe</param>
        /// <param name="workingDir">Dir path where exe is located</param>
        /// <param name="commandParameters">Command line parameters to start executable with</param>
        /// <returns>Returns process Id</returns>
        public int StartExecutableInShell(string filePath, string workingDir, string commandParameters)
        {
            _logging.TraceInformation($"Starting exe in shell with parameters: {(!string.IsNullOrEmpty(commandParameters) ? commandParameters : "(none)")}",GetType(), "StartExecutableInShell");

            int processId = -1;

            try
            {
                using var process = new Process
                {
                    StartInfo =
                    {
                        FileName = filePath,
                        UseShellExecute = true,
                        WorkingDirectory = workingDir,
                        Arguments = commandParameters
                    }
                };
                process.Start();
                processId = process.Id;
            }
            catch (Exception ex)
            {
                _logging.TraceError(ex, GetType(), "StartExecutableInShell");
            }

            return processId;
        }

        /// <summary>
        /// Starts the desired MSI with the desired arguments
        /// </summary>
        /// <param name="filePath">The full path to the msi</param>
        /// <param name="workingDir">Dir path where msi is located</param>
        /// <param name="commandParameters">Command line parameters to start MSI with</param>
        /// <returns>Returns process Id</returns>
        public int StartMsi(string filePath, string workingDir, string commandParameters)
        {
            _logging.TraceInformation($"Starting msi in shell with parameters: {(!string.IsNullOrEmpty(commandParameters) ? commandParameters : "(none)")}",GetType(),"StartMsi");

            int processId = -1;

            try
            {
                using var process = new Process
                {
                    StartInfo =
                    {
                        FileName = "msiexec",
                        UseShellExecute = true,
                        Verb = "runas",
                        WorkingDirectory = workingDir,
                        Arguments = "/i \"" + filePath + "\" " + commandParameters
                    }
                };
                process.Start();
                processId = process.Id;
            }
            catch (Exception ex)
            {
                _logging.TraceError(ex, GetType(), "StartMsi");
            }

            return processId;
        }

        /// <summary>
        /// Installs the desired driver
        /// </summary>
        /// <param name="filePath">The full path to the .inf file</param>
        /// <returns>Returns process id</returns>
        public int InstallInf(string filePath)
        {
            _logging.TraceInformation("Installing inf",GetType(), "InstallInf");
            var oldWow64Value = IntPtr.Zero;

            try
            {
                Wow64DisableWow64FsRedirection(ref oldWow64Value);
            }
            catch (Exception ex)
            {
                _logging.TraceError(ex, GetType(), "InstallInf");
            }


            string exe = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "InfDefaultInstall.exe");
            int processId = StartExecutable(exe, Path.GetDirectoryName(filePath),$"\"{filePath}\"");

            try
            {
                Wow64RevertWow64FsRedirection(oldWow64Value);
            }
            catch (Exception ex)
            {
                _logging.TraceError(ex, GetType(), "InstallInf");
            }
            return processId;
        }

        /// <summary>
        /// Extracts the archive to a unique folder in the same parent directory as the archive.
        /// </summary>
        /// <param name="filePath">The full path of the archive to extract</param>
        /// <returns>The path of the directory containing the extracted archive</returns>
        public string ExtractArchive(string filePath)
        {
            string extractFolderPath = GenerateArchiveExtractFolderName(filePath);
            if (extractFolderPath == null)
            {
                _logging.TraceError("No valid extract path", GetType(), "ExtractArchive");
                return null;
            }

            try
            {                
                ZipFile.ExtractToDirectory(filePath, extractFolderPath);
                _logging.TraceInformation("Successfully extracted files from zip archive",GetType(),"ExtractArchive");
                return extractFolderPath;
            }
            catch (Exception ex)
            {
                _logging.TraceError("Failed to extract files from zip archive",ex,GetType(),"ExtractArchive");
                return null;
            }
        }

        /// <summary>
        /// Search for setup.exe and other .exes in the directory. Setup.exe is preferred, otherwise the first file found is returned if any are found.
        /// </summary>
        /// <param name="extractDirectory">Full path to directory to search</param>
        /// <returns>Full path to first .exe found, otherwise null</returns>
        public string FindExesInDirectory(string extractDirectory)
        {
            string exePath = null;
            // check for setup.exe first
            string[] exes = Directory.GetFiles(extractDirectory, DEFAULT_INSTALLER_NAME, SearchOption.AllDirectories);
            if (exes.Any())
            {
                exePath = exes.First();
                if (exes.Length > 1)
                {
                    _logging.TraceWarning("More than one setup.exe was found.", GetType(), "FindExesInDirectory");
                }
            }
            else
            {
                _logging.TraceInformation("No setup.exe in extracted zip file", GetType(), "FindExesInDirectory");
                // no setup.exe, scan for any exes
                exes = Directory.GetFiles(extractDirectory, ALL_EXES_PATTERN, SearchOption.AllDirectories);
                if (exes.Any())
                {
                    exePath = exes.First();
                    if (exes.Length > 1)
                    {
                        _logging.TraceWarning("More than one .exe was found. Picked "+Path.GetFileName(exePath), GetType(), "FindExesInDirectory");
                    }
                }
            }

            return exePath;
        }

        /// <summary>
        /// Search for msis in the directory and any subdirectories. First msi found returned.
        /// </summary>
        /// <param name="extractDirectory">Full path to directory to search</param>
        /// <returns>Full path to first .msi found, otherwise null</returns>
        public string FindMsisInDirectory(string extractDirectory)
        {
            string msiPath = null;
            // scan for any msis
            string[] msis = Directory.GetFiles(extractDirectory, ALL_MSIS_PATTERN, SearchOption.AllDirectories);
            if (msis.Any())
            {
                msiPath = msis.First();
                if (msis.Length > 1)
                {
                    _logging.TraceWarning("More than one .msi was found. Picked "+Path.GetFileName(msiPath), GetType(), "FindMsisInDirectory");
                }
            }
            else
            {
                _logging.TraceInformation("No .msi in extracted zip file", GetType(), "FindMsisInDirectory");
            }

            return msiPath;
        }

        /// <summary>
        /// Search for infs in the directory and any subdirectories. Infs are picked where the hardwareId is in the file.
        /// </summary>
        /// <param name="extractDirectory">Full path to directory to search for .infs</param>
        /// <param name="hardwareId">Full hardware instance Id</param>
        /// <returns>Full path to the .inf matching hardwareId if found. Full path to first .inf if none are matched, otherwise null.</returns>
        public string FindInfInDirectory(string extractDirectory, string hardwareId)
        {
            _logging.TraceInformation("Searching .inf for "+hardwareId,GetType(),"FindInfInDirectory");

            // scan for all infs
            try
            {
                string[] infs = Directory.GetFiles(extractDirectory, ALL_INFS_PATTERN, SearchOption.AllDirectories);
                if (infs.Length == 1)
                {
                    // only one .inf found, use it
                    _logging.TraceInformation("Found "+Path.GetFileName(infs[0]), GetType(),"FindInfInDirectory");
                    return infs[0];
                }

                if (infs.Length > 1)
                {
                    _logging.TraceInformation($"Found {infs.Length} .inf files, checking for match by hardware ID: {hardwareId}", GetType(), "FindInfInDirectory");
                }

                // check if infs contain the hardwareId

                var matches =
                    infs.Where(infFileName => DoesInfMatchHardwareId(infFileName, hardwareId)).ToList();

                if (matches.Any())
                {
                    string inf = matches.First();
                    if (matches.Count > 1)
                    {
                        _logging.TraceWarning("More than one .inf file found matching "+hardwareId+". Picked "+Path.GetFileName(inf),
                            GetType(), "FindInfInDirectory");
                    }
                    else
                    {
                        _logging.TraceWarning("Found "+Path.GetFileName(inf)+" matching "+hardwareId+".",
                            GetType(), "FindInfInDirectory");
                    }

                    return inf;
                }
                _logging.TraceError("No .inf found for "+hardwareId,GetType(), "FindInfInDirectory");
                return null;
            }
            catch(Exception ex)
            {
                _logging.TraceError(ex, GetType(), "FindInfInDirectory");
            }

            return null;
        }

        /// <summary>
        /// Determines if infFileName matches hardwareId by reading the file as text.
        /// Looks for exact substring match\uXXXX matches first.
        /// If no match is found, then will check for a modified hardwareId used on certain platforms.
        ///     There is a world where DSA compares hardwareId which is specific to one platform architecture with an inf
        ///     A list of regular expressions are used to check for a match amongst certain platform specific architecture in hardware Ids
        ///     Certain hardware Ids might have architecture and sys file names that don't match and thus won't have a match
        ///     even if they are a match for each other. Regular expressions are used to mitigate this.
        /// </summary>
        /// <param name="infFileName">Full path to .inf file</param>
        /// <param name="hardwareId">Full hardware instance Id</param>
        /// <returns>true if file matches hardwareId, false if not</returns>
        private bool DoesInfMatchHardwareId(string infFileName, string hardwareId)
        {
            try
            {
                string infText = File.ReadAllText(infFileName);
                _logging.TraceInformation("Checking "+Path.GetFileName(infFileName)+" for "+hardwareId, GetType(),
                    "DoesInfMatchHardwareId");
                // exact match?
                if (infText.IndexOf(hardwareId, StringComparison.OrdinalIgnoreCase) != -1)
                {
                    // found hardware id in file
                    return true;
                }

                // Loop through list of regular expressions that clean up the hardwareId where only the architecture portion is modified
                foreach (var matchRegExp in CrossSolutionCommon.IncludedHardwareIdPatterns)
                {
                    // match on only exactly one capture group db\uXXXX or hdaudio\codec* etc which specific hardwareId is a child
                    var match = matchRegExp.Match(hardwareId);
                    if (match.Success)
                    {
                        _logging.TraceInformation(
                            $"Checking {Path.GetFileName(infFileName)} for {match}",
                            GetType(), "DoesInfMatchHardwareId");
                        if (infText.IndexOf(match.Value, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            // found hardware id in file
                            return true;
                        }
                    }
                }
                // Exhausted all possible regular expression matches
            }
            catch (Exception ex)
            {
                _logging.TraceError(ex, GetType(), "DoesInfMatchHardwareId");
            }

            return false;
        }

        /// <summary>
        /// Generate the full path to a unique folder next to the provided filepath.
        /// </summary>
        /// <param name="filePath">Fill path to a file, relative or full, will be combined with current working directory and resolved by fullpath</param>
        /// <returns>Downloads\\A\\ if downloads/a/file.zip and downloads/a exists </returns>
        private string GenerateArchiveExtractFolderName(string filePath)
        {
            try
            {
                // get the parent directory of where the file is located
                string parentDirectoryPath = Path.GetDirectoryName(Path.GetFullPath(filePath));
                FileSystemSafetyController safetyController = new FileSystemSafetyController(new FileSystemController());
                if (parentDirectoryPath == null)
                {
                    // no parent (root)
                    _logging.TraceError("Parent directory is root or null", GetType(), "GenerateArchiveExtractFolderName");
                    return null;
                }
                // check the safety of the parent directory
                var safetyCheck = safetyController.IsDirectorySafe(parentDirectoryPath);
                if (safetyCheck != PathSafetyEnum.SafeDirectory)
                {
                    _logging.TraceError($"Parent directory is not safe {safetyCheck}", GetType(), "GenerateArchiveExtractFolderName");
                    // it isn't safe, abort operation
                    return null;
                }
                // name the extract folder based on the archive name
                string defaultExtractPath = Path.Combine(parentDirectoryPath,Path.GetFileNameWithoutExtension(filePath));
                var safetyCheckExtractPath = safetyController.IsDirectorySafe(defaultExtractPath);
                bool safeToExtract = safetyCheckExtractPath == PathSafetyEnum.SafeDirectory;
                if (!safeToExtract)
                {
                    _logging.TraceWarning($"Extract path is not safe {safetyCheckExtractPath}, will retry with modified path", GetType(), "GenerateArchiveExtractFolderName");
                }
                bool extractPathExists = Directory.Exists(defaultExtractPath);
                if (extractPathExists)
                {
                    _logging.TraceWarning($"Extract path already exists, will retry with modified path", GetType(), "GenerateArchiveExtractFolderName");
                }

                if (safeToExtract && !extractPathExists)
                {
                    // this path will do
                    return defaultExtractPath;
                }

                
                // the path already exists, keep appending iteration increment until something good happens or we run out of attempts
                PathSafetyEnum? lastSafetyCheckResult = null;
                bool? lastExtractPathExistsResult = null;
                bool? lastratePathExistsResult = null;
                for( int i=1;i<=100;i++)
                {
                    string newPath = $"{defaultExtractPath}_{i}";
                    lastSafetyCheckResult = safetyController.IsDirectorySafe(newPath);
                    lastratePathExistsResult = lastSafetyCheckResult == PathSafetyEnum.SafeDirectory;
                    lastExtractPathExistsResult = Directory.Exists(newPath);

                    if (lastratePathExistsResult.Value && !lastExtractPathExistsResult.Value)
                    {
                        _logging.TraceInformation($"Modified path created selected. Attempt {i}", GetType(), "GenerateArchiveExtractFolderName");
                        // it's safe and it doesn't exist. use it
                        return newPath;
                    }
                }
                _logging.TraceError($"No modified path available for use, last safety check: {lastratePathExistsResult}, path exists: {lastExtractPathExistsResult}", GetType(), "GenerateArchiveExtractFolderName");
            }
            catch (Exception ex)
            {
                _logging.TraceError(ex,GetType(), "GenerateArchiveExtractFolderName");
            }
            return null;
        }

        /// <summary>
        /// Starts the desired executable with the desired arguments
        /// </summary>
        /// <param name="filePath">The full path to the exe</param>
        /// <param name="workingDir">Dir path where exe is located</param>
        /// <param name="commandParameters">Command line parameters to start executable with</param>
        /// <returns></returns>
        private int StartExecutable(string filePath, string workingDir,string commandParameters)
        {
            _logging.TraceInformation("Starting exe with parameters: "+commandParameters,GetType(), "StartExecutable");
            int processId = -1;

            try
            {
                using var process = new Process
                {
                    StartInfo =
                    {
                        FileName = filePath,
                        UseShellExecute = false,
                        CreateNoWindow = true,
                        WindowStyle = ProcessWindowStyle.Hidden,
                        Verb = "runas",
                        WorkingDirectory = workingDir,
                        Arguments = commandParameters
                    }
                };
                process.Start();
                processId = process.Id;
            }
            catch (Exception ex)
            {
                _logging.TraceError(ex, GetType(), "StartExecutable");
            }

            return processId;
        }

       
    }

}
