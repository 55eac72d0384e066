/*
 * Checks a downloaded update file and launches its installer, returning the started process id or
 * -1. Start passes through to StartInstallInternal, which reads the downloads directory from
 * settings and hands off to ProcessInstallDetail. That method checks path safety, exact file size
 * and hash in that order. It stops at the first failed check, writing a trace error and recording
 * a telemetry exception. Only when every check passes does it call the _installFile delegate,
 * which defaults to InstallFile. InstallFile picks how to launch the file by its extension, using
 * InstallationHelper to unpack zips and start processes.
 */
using Intel.DSA.CommonCore.Enums;
using Intel.DSA.CommonCore.Interfaces;
using Intel.DSA.CommonCore.Models.Exceptions;
using Intel.DSA.CommonCore.Models.Telemetry;
using Intel.DSA.CommonCore.WcfModels;
using System;
using System.IO;


namespace Intel.DSA.CommonCore.Controllers.Computer
{
    public class Install : LoggingBaseClass
    {
        private readonly ILogging _logging;
        private readonly ITelemetry _telemetry;
        /// <summary>
        /// Launcher that ProcessInstallDetail calls once all checks pass, taking the detail,
        /// download directory, extension including its dot, and update id; it starts as InstallFile
        /// and can be swapped with SetInstallFile.
        /// </summary>
        private Func<InstallDetail, string, string, int, int> _installFile;
        /// <summary>
        /// Replaceable path checker; ProcessInstallDetail consults it before touching the
        /// downloaded file.
        /// </summary>
        public IFileSystemSafety FileSystemSafety { get; set; }
        public void SetInstallFile(Func<InstallDetail, string, string, int, int> installFile)
        {
            _installFile = installFile;
        }
        public Install(ILogging logging, ITelemetry telemetry)
        {
            // Default checker, built over the real file system.
            FileSystemSafety = new FileSystemSafetyController(new FileSystemController());
            _logging = logging;
            _telemetry = telemetry;
            _installFile = InstallFile;
        }

        public int Start(int updateId, InstallDetail installDetail)
        {
            return StartInstallInternal(updateId, installDetail);
        }

        internal int StartInstallInternal(int updateId, InstallDetail installDetail)
        {
            _logging.TraceInformation($"Starting install for {updateId}", GetType(),"StartInstallInternal");
            // Stays -1 when the detail is null or the downloads directory is blank, so callers get
            // -1 for every failure.
            int processId = -1;
            if (installDetail != null)
            {
                // A new settings reader is created on every call, so a changed downloads directory
                // is seen by the next install.
                ISettingsRead settingsReadController = new SettingsReadController();
                // get download directory
                string downloadDirectory = settingsReadController.GetDownloadsDirectory();
                if (!string.IsNullOrWhiteSpace(downloadDirectory))
                {
                    // process install
                    processId = ProcessInstallDetail(updateId, installDetail, downloadDirectory);
                }
                else
                {
                    // invalid download directory, fail
                    _logging.TraceError("Invalid download directory", GetType(), "StartInstallInternal");
                }
            }
            else
            {
                // no install detail, fail
                _logging.TraceError($"Failed to get install detail for {updateId}", GetType(), "StartInstallInternal");
            }
            return processId;
        }

        internal int ProcessInstallDetail(int updateId, InstallDetail installDetail, string downloadDirectory)
        {
            int processId = -1;
            // get the path of the downloaded file
            string installerPath = Path.Combine(downloadDirectory, installDetail.FileName);
            // The path is built from installDetail.FileName, so the safety check covers the exact
            // file that is later measured, hashed and launched.
            var safetyCheck = FileSystemSafety.IsFileSafe(installerPath);
            // check safety of file before using
            if (safetyCheck == PathSafetyEnum.SafeFile)
            {
                // The size must equal installDetail.FileSize exactly; a partial or larger file
                // goes to the wrong-size branch and nothing is launched.
                var fileInfo = new FileInfo(installerPath);
                // check file size against file downloaded
                if (fileInfo.Length == installDetail.FileSize)
                {
                    // calculate hash of downloaded file
                    string fileHash;
                    try
                    {
                        // If hashing throws, the method records HashCalculationFailedException and
                        // returns -1 early, so the hash compare below never sees an unset value.
                        fileHash = Network.SecurityController.CalculateDownloadCenterFileHash(installerPath);
                    }
                    catch (Exception e)
                    {
                        _logging.TraceError($"Unable to calculate hash for record {updateId}", e, GetType(), "ProcessInstallDetail");
                        _telemetry.RecordException(
                            new HashCalculationFailedException(updateId.ToString()),
                            GetType(), installDetail.FromIntegrationBridge, "ProcessInstallDetail");
                        this.TraceMethodEnd(processId, "ProcessInstallDetail");
                        return processId;
                    }
                    // check hash of downloaded file, and only install if they match
                    if (fileHash.Equals(installDetail.FileHashSha1, StringComparison.OrdinalIgnoreCase))
                    {
                        // install get file extension to determine if zip archive
                        try
                        {
                            // Exceptions from the launcher, including the ones InstallFile throws
                            // for an unknown type or an empty zip, are caught below. processId
                            // then stays -1. The launcher can also return -1 itself, with no
                            // exception, when a process fails to start.
                            processId = _installFile(installDetail, downloadDirectory, fileInfo.Extension, updateId);
                        }
                        catch (Exception e)
                        {
                            _logging.TraceError($"Failed to start installer for {updateId}", e, GetType(), "ProcessInstallDetail");
                            _telemetry.RecordException(
                                new InstallStartFailedException(updateId.ToString()),
                                GetType(), installDetail.FromIntegrationBridge, "ProcessInstallDetail");
                        }
                    }
                    else
                    {
                        // Reached when the computed hash differs from FileHashSha1 even after
                        // ignoring case, so no installer is started.
                        _logging.TraceError($"Wrong file hash for {updateId}", GetType(), "ProcessInstallDetail");
                        _telemetry.RecordException(
                            new HashIncorrectException(updateId.ToString()),
                            GetType(), installDetail.FromIntegrationBridge, "ProcessInstallDetail");
                    }
                }
                else
                {
                    _logging.TraceError($"Wrong file size for {updateId}", GetType(), "ProcessInstallDetail");
                    _telemetry.RecordException(
                        new FileSizeIncorrectException(updateId.ToString()),
                        GetType(), installDetail.FromIntegrationBridge, "ProcessInstallDetail");
                }
            }
            else
            {
                // The enum value is logged so the trace shows which safety result blocked the
                // file.
                _logging.TraceError($"Unsafe file for {updateId}, {safetyCheck.ToString()}", GetType(), "ProcessInstallDetail");
                _telemetry.RecordException(
                    new UnsafeFileException(),
                    GetType(), installDetail.FromIntegrationBridge, "ProcessInstallDetail");
            }

            return processId;
        }

        /// <summary>
        /// Default value of _installFile. It returns the started process id, returns -1 when zip
        /// extraction fails, and throws when there is nothing it can launch.
        /// </summary>
        private int InstallFile(InstallDetail installDetail, string directory, string extension, int updateId)
        {
            _logging.TraceInformation($"Processing file with extension: {extension} for {updateId}", GetType(),"InstallFile");

            InstallationHelper installationHelper = new InstallationHelper(_logging);
            int processId;
            string installerPath = Path.Combine(directory, installDetail.FileName);
            // FileInfo.Extension keeps the dot and the original case, so "setup.Zip" gives ".Zip",
            // which becomes ".ZIP" here and takes the zip branch.
            switch (extension.ToUpperInvariant())
            {
                // The zip is extracted next to itself. Launch preference is an exe (setup.exe
                // first), then an msi, then an inf matching FirstHardwareId; the first one found
                // is started and the rest are ignored.
                case ".ZIP":
                    // attempt to extract this zip file
                    string extractDirectory = installationHelper.ExtractArchive(installerPath);
                    // check for success
                    if (extractDirectory == null)
                    {
                        // archive extraction failed
                        return -1;
                    }

                    // scan extracted files

                    // check for exes
                    string exe = installationHelper.FindExesInDirectory(extractDirectory);
                    if (!string.IsNullOrWhiteSpace(exe))
                    {
                        // start the exe
                        processId = installationHelper.StartExecutableInShell(exe,
                            Path.GetDirectoryName(exe), installDetail.InstallOptions);
                        break;
                    }

                    // check for msis
                    string msi = installationHelper.FindMsisInDirectory(extractDirectory);
                    if (!string.IsNullOrWhiteSpace(msi))
                    {
                        // start the msi
                        processId = installationHelper.StartMsi(msi,
                            Path.GetDirectoryName(msi), installDetail.InstallOptions);
                        break;
                    }

                    // check for infs
                    string inf = installationHelper.FindInfInDirectory(extractDirectory, installDetail.FirstHardwareId);
                    if (!string.IsNullOrWhiteSpace(inf))
                    {
                        // start the inf
                        processId = installationHelper.InstallInf(inf);
                        break;
                    }
                    // None of the three kinds was found in the extracted folder;
                    // ProcessInstallDetail catches this and records InstallStartFailedException.
                    throw new Exception("No files found to install");
                // A plain exe is started through the shell, with the download directory as its
                // working directory.
                case ".EXE":
                    // start the exe for this update
                    processId = installationHelper.StartExecutableInShell(installerPath,
                        directory, installDetail.InstallOptions);
                    break;
                case ".MSI":
                    // start the msi for this update
                    processId = installationHelper.StartMsi(installerPath,
                        directory, installDetail.InstallOptions);
                    break;
                default:
                    // Any other extension, for example ".CAB", ends here and is reported by
                    // ProcessInstallDetail as a failed install start.
                    throw new Exception("File type " + extension+" is unknown.");
            }
            return processId;
        }
    }
}
