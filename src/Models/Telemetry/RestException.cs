using System;

namespace Intel.DSA.CommonCore.Models.Telemetry
{
    // 1xxx - UserInfo.cs

    // 2xxx - SessionOnStart

    // 3xxx - SystemInventory.cs ( before SessionOnStart )

    // 4xxx - RegistryUpdate.cs

    // 5xxx - UpdatesAvailable.cs

    // 6xxx - Setting.cs of UIElements (before Session Start)

    // 7xxx - ICIP.cs

    // 8xxx - Install

    // 9xxx - Install critical exceptions

    // 10xxx - Update Settings

    #region CommProfile Exceptions

    /// <summary>
    /// 2xxx - Exceptions to track in the Rest Call to Server.  To track, need to send error code and message
    /// to server.
    /// </summary>
    public class RestInvalidDataException : Exception
    {
        /// <summary>
        /// Passing string.Empty leaves Message empty. Exception's own parameterless constructor
        /// would instead report a generated text naming the type. Every type below follows this
        /// pattern, so a report built from Message alone is blank for any of them created without a
        /// message.
        /// </summary>
        public RestInvalidDataException() : base(string.Empty)
        {
        }

        /// <summary>
        /// A null message is not rejected. Exception then falls back to its generated default text,
        /// unlike the empty text of the parameterless form.
        /// </summary>
        public RestInvalidDataException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Keeps the original exception, with its stack trace, as InnerException. A null inner is
        /// accepted and simply leaves InnerException null.
        /// </summary>
        public RestInvalidDataException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 2xxx - Exceptions to track in the Rest Call to Server.  To track, need to send error code and message
    /// to server.
    /// </summary>
    public class RestNoIdException : Exception
    {
        /// <summary>
        /// None of these types stores a numeric telemetry code. The 2xxx range named in the summary
        /// is tied to the type alone, so when the message is empty the type is the only thing
        /// identifying the failure.
        /// </summary>
        public RestNoIdException() : base(string.Empty)
        {
        }

        public RestNoIdException(string message)
            : base(message)
        {
        }

        public RestNoIdException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 2xxx - Exceptions to track in the Rest Call to Server.  To track, need to send error code and message
    /// to server.
    /// </summary>
    public class RestNoLanguageException : Exception
    {
        /// <summary>
        /// The Rest types derive straight from Exception with no shared base. A handler for the
        /// whole group must list each type or catch Exception.
        /// </summary>
        public RestNoLanguageException() : base(string.Empty)
        {
        }

        public RestNoLanguageException(string message)
            : base(message)
        {
        }

        public RestNoLanguageException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 2xxx - Exceptions to track in the Rest Call to Server.  To track, need to send error code and message
    /// to server.
    /// </summary>
    public class RestNoCountryException : Exception
    {
        public RestNoCountryException() : base(string.Empty)
        {
        }

        public RestNoCountryException(string message)
            : base(message)
        {
        }

        public RestNoCountryException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 2xxx - Exceptions to track in the Rest Call to Server.  To track, need to send error code and message
    /// to server.
    /// </summary>
    public class RestNoPageIndexException : Exception
    {
        public RestNoPageIndexException() : base(string.Empty)
        {
        }

        public RestNoPageIndexException(string message)
            : base(message)
        {
        }

        public RestNoPageIndexException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 2xxx - Exceptions to track in the Rest Call to Server.  To track, need to send error code and message
    /// to server.
    /// </summary>
    public class RestNoPageSizeException : Exception
    {
        public RestNoPageSizeException() : base(string.Empty)
        {
        }

        public RestNoPageSizeException(string message)
            : base(message)
        {
        }

        public RestNoPageSizeException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 2xxx - Exceptions to track in the Rest Call to Server.  To track, need to send error code and message
    /// to server.
    /// </summary>
    public class RestNoDataException : Exception
    {
        /// <summary>
        /// Carries no payload beyond the message and inner exception. Any request detail the server
        /// should see has to go into the message.
        /// </summary>
        public RestNoDataException() : base(string.Empty)
        {
        }

        public RestNoDataException(string message)
            : base(message)
        {
        }

        public RestNoDataException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 2xxx - Exceptions to track in the Rest Call to Server.  To track, need to send error code and message
    /// to server.
    /// </summary>
    public class RestUnsupportedMethodException : Exception
    {
        public RestUnsupportedMethodException() : base(string.Empty)
        {
        }

        public RestUnsupportedMethodException(string message)
            : base(message)
        {
        }

        public RestUnsupportedMethodException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 2xxx - Exceptions to track fin Rest call to Server. To track, need to send error code and message to server
    /// </summary>
    public class RestMethodFailedException : Exception
    {
        /// <summary>
        /// Meant for a call that was attempted and failed. The cause from the underlying call
        /// survives only if passed through this overload.
        /// </summary>
        public RestMethodFailedException() : base(string.Empty)
        {
        }

        public RestMethodFailedException(string message)
            : base(message)
        {
        }

        public RestMethodFailedException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    #endregion

    #region Install Exceptions

    /// <summary>
    /// 8xxx - Compares provided hash with actual file hash, and if incorrect, throws exception.
    /// </summary>
    public class HashIncorrectException : Exception
    {
        /// <summary>
        /// The summary describes a comparison, but the type performs none and only carries the
        /// outcome. Expected and actual hashes appear in reports only if put in the message.
        /// </summary>
        public HashIncorrectException() : base(string.Empty)
        {
        }

        public HashIncorrectException(string message)
            : base(message)
        {
        }

        public HashIncorrectException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 8xxx - If exception occurs during hash calculation, throw exception.
    /// </summary>
    public class HashCalculationFailedException : Exception
    {
        public HashCalculationFailedException() : base(string.Empty)
        {
        }

        public HashCalculationFailedException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Use this overload when hashing itself throws, so that error is kept.
        /// HashIncorrectException is the separate type for a hash that completed but did not match.
        /// </summary>
        public HashCalculationFailedException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }


    /// <summary>
    /// 8xxx - Installers may fail to self invoke
    /// </summary>
    public class InstallStartFailedException : Exception
    {
        public InstallStartFailedException() : base(string.Empty)
        {
        }

        public InstallStartFailedException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// The process start error is kept here as inner. Without it, only the message says why the
        /// installer did not start.
        /// </summary>
        public InstallStartFailedException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 8xxx - File is not the correct expected expected file size
    /// </summary>
    public class FileSizeIncorrectException : Exception
    {
        /// <summary>
        /// Holds no expected or actual size. Both values must go into the message if they are to be
        /// reported.
        /// </summary>
        public FileSizeIncorrectException() : base(string.Empty)
        {
        }

        public FileSizeIncorrectException(string message)
            : base(message)
        {
        }

        public FileSizeIncorrectException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    #endregion

    #region Install Critical Exceptions

    /// <summary>
    /// 9xxx - We won't proceed with an install if we've lost trust in the file.
    /// </summary>
    public class UnsafeFileException : Exception
    {
        /// <summary>
        /// The 9xxx range marks install-critical failures, kept apart from the 8xxx install types
        /// above. Nothing in the type hierarchy enforces that split; only the summary ranges record
        /// it.
        /// </summary>
        public UnsafeFileException() : base(string.Empty)
        {
        }

        public UnsafeFileException(string message)
            : base(message)
        {
        }

        public UnsafeFileException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 9xxx - Only downloads should go into associated DSA folder in ProgramData
    /// </summary>
    public class NoSafeDsaDirectoryException : Exception
    {
        /// <summary>
        /// Per the summary, only downloads belong in the DSA folder under ProgramData. The type
        /// itself checks no path, so the folder in question appears only if put in the message.
        /// </summary>
        public NoSafeDsaDirectoryException() : base(string.Empty)
        {
        }

        public NoSafeDsaDirectoryException(string message)
            : base(message)
        {
        }

        public NoSafeDsaDirectoryException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 9xxx - We won't proceed with an install without a filename
    /// </summary>
    public class NullFileNameException : Exception
    {
        /// <summary>
        /// The type makes no null check of its own. The thrower decides which file names count as
        /// missing.
        /// </summary>
        public NullFileNameException() : base(string.Empty)
        {
        }

        public NullFileNameException(string message)
            : base(message)
        {
        }

        public NullFileNameException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    #endregion

    #region Update Settings Exceptions

    /// <summary>
    /// 10xxx - Download may take a while depending on server and executable.
    /// However, this app caps it at 5 minutes.
    /// </summary>
    public class DownloadWaitForPopulateTimeoutException : Exception
    {
        /// <summary>
        /// The five-minute cap is held by the caller. This type stores no duration or deadline, so
        /// any elapsed time must be written into the message to be reported.
        /// </summary>
        public DownloadWaitForPopulateTimeoutException() : base(string.Empty)
        {
        }

        public DownloadWaitForPopulateTimeoutException(string message)
            : base(message)
        {
        }

        public DownloadWaitForPopulateTimeoutException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 10xxx - Intended semi failure to exit HashCalculationAsync where false = "Process in progress".
    /// This exception will occur when (1) The Hash has already been calculated and matches its Sha256 value
    /// or (2) App is closed while Async process is still running.
    /// </summary>
    public class BackgroundProcessingAbortedException : Exception
    {
        /// <summary>
        /// Per the summary, this is an intended exit from hash calculation, raised even when the
        /// hash already matches or the app is closing. It shares no base with the failure types
        /// here, so only a handler for this exact type can tell the benign exit from a real error.
        /// </summary>
        public BackgroundProcessingAbortedException() : base(string.Empty)
        {
        }

        public BackgroundProcessingAbortedException(string message)
            : base(message)
        {
        }

        public BackgroundProcessingAbortedException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    #endregion

    #region BIOS Register Exceptions
    /// <summary>
    /// 11xxx - Bios Version Size errors
    /// </summary>
    public class BiosVersionSizeException : Exception
    {
        /// <summary>
        /// BiosVersionSizeException and BiosComparisonVersionSizeException are unrelated types.
        /// Catching one does not catch the other.
        /// </summary>
        public BiosVersionSizeException() : base(string.Empty)
        {
        }

        public BiosVersionSizeException(string message)
            : base(message)
        {
        }

        public BiosVersionSizeException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 11xxx - Bios Version WMI Data exception (IntelBiosVersion fields null)
    /// </summary>
    public class BiosVersionWmiNullException : Exception
    {
        /// <summary>
        /// Per the summary, this covers null fields in the IntelBiosVersion WMI data. Which field
        /// was null is recorded only if the message says so.
        /// </summary>
        public BiosVersionWmiNullException() : base(string.Empty)
        {
        }

        public BiosVersionWmiNullException(string message)
            : base(message)
        {
        }

        public BiosVersionWmiNullException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 11xxx - Bios Version Size errors on comparison
    /// </summary>
    public class BiosComparisonVersionSizeException : Exception
    {
        public BiosComparisonVersionSizeException() : base(string.Empty)
        {
        }

        public BiosComparisonVersionSizeException(string message)
            : base(message)
        {
        }

        public BiosComparisonVersionSizeException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 11xxx - Bios Version Reading Registry Fallback Exception. This is thrown when the registry fallback
    /// is successfully used.
    /// </summary>
    public class BiosVersionRegistryFallbackException : Exception
    {
        /// <summary>
        /// Per the summary, this is thrown when the registry fallback worked, so catching it does
        /// not mean the BIOS version is missing. It is unrelated by type to
        /// BiosVersionNotFoundRegistryException and BiosNoValidVersionFound, which cover the
        /// failing lookups.
        /// </summary>
        public BiosVersionRegistryFallbackException() : base(string.Empty)
        {
        }

        public BiosVersionRegistryFallbackException(string message)
            : base(message)
        {
        }

        public BiosVersionRegistryFallbackException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 11xxx - Bios Version Reading Registry Exception. Thrown when the registry fallback was used, and it was
    /// set up as an action to take, but registry path is not found on the machine.
    /// </summary>
    public class BiosVersionNotFoundRegistryException : Exception
    {
        public BiosVersionNotFoundRegistryException() : base(string.Empty)
        {
        }

        public BiosVersionNotFoundRegistryException(string message)
            : base(message)
        {
        }

        public BiosVersionNotFoundRegistryException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 11xxx - Bios Version Reading Registry Exception. Indicates REST service has asked for a registry lookup
    /// but the system didn't find a valid entry. Routine will revert to WMI BIOS Version.
    /// </summary>
    public class BiosNoValidVersionFound : Exception
    {
        /// <summary>
        /// Per the summary, the routine goes on to the WMI version after this. It therefore reports
        /// a path taken rather than the end of the BIOS routine.
        /// </summary>
        public BiosNoValidVersionFound() : base(string.Empty)
        {
        }

        public BiosNoValidVersionFound(string message)
            : base(message)
        {
        }

        public BiosNoValidVersionFound(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 11xxx - Bios Version Reading Registry Exception. Indicates REST service has asked for a registry lookup
    /// and the system successfully found a valid entry. Using within finally block for flow control
    /// </summary>
    public class BiosVersionRegistryFallbackSuccess : Exception
    {
        /// <summary>
        /// Per the summary, this type marks a successful registry lookup and is thrown from a
        /// finally block. An exception thrown in finally replaces any exception already propagating
        /// from the try block. That earlier exception is lost unless it is passed in as inner.
        /// </summary>
        public BiosVersionRegistryFallbackSuccess() : base(string.Empty)
        {
        }

        public BiosVersionRegistryFallbackSuccess(string message)
            : base(message)
        {
        }

        /// <summary>
        /// When this is thrown from a finally block, passing the in-flight exception here is the
        /// only way its cause survives.
        /// </summary>
        public BiosVersionRegistryFallbackSuccess(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 11xxx - General Exceptions for bios version routine
    /// </summary>
    public class BiosVersionException : Exception
    {
        /// <summary>
        /// Although this is the general type for the BIOS routine, the other Bios types do not
        /// derive from it. Catching it misses all of them.
        /// </summary>
        public BiosVersionException() : base(string.Empty)
        {
        }

        public BiosVersionException(string message)
            : base(message)
        {
        }

        public BiosVersionException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    #endregion

    #region DSA Install Exceptions

    /// <summary>
    /// 12xxx - Exceptions to track in versioning the existing DSA (for upgrade purposes)
    /// </summary>
    public class DsaVersionOutOfDateException : Exception
    {
        /// <summary>
        /// The 12xxx range is separate from the 8xxx and 9xxx install ranges, even though all of
        /// these concern installing.
        /// </summary>
        public DsaVersionOutOfDateException() : base(string.Empty)
        {
        }

        public DsaVersionOutOfDateException(string message)
            : base(message)
        {
        }

        public DsaVersionOutOfDateException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 13xxx - Exception to indicate a failed download version compare
    /// </summary>
    public class FailedDownloadInstallerCompareException : Exception
    {
        /// <summary>
        /// FailedDownloadInstallerCompareException and DownloadInstallerVersionMismatchException
        /// share no base, so a handler for one lets the other through.
        /// </summary>
        public FailedDownloadInstallerCompareException() : base(string.Empty)
        {
        }

        public FailedDownloadInstallerCompareException(string message)
            : base(message)
        {
        }

        public FailedDownloadInstallerCompareException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 14xxx - Exception to indicate that we downloaded the wrong application version
    /// </summary>
    public class DownloadInstallerVersionMismatchException : Exception
    {
        public DownloadInstallerVersionMismatchException() : base(string.Empty)
        {
        }

        public DownloadInstallerVersionMismatchException(string message)
            : base(message)
        {
        }

        public DownloadInstallerVersionMismatchException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    #endregion

    #region Setting Reg Exceptions

    /// <summary>
    /// 6xxx - Exceptions to track in the Setting.cs registry functions.
    /// </summary>
    public class SettingsWrongTypeException : Exception
    {
        /// <summary>
        /// The Settings types share the 6xxx range but no base class. Each must be caught by name
        /// or through Exception.
        /// </summary>
        public SettingsWrongTypeException() : base(string.Empty)
        {
        }

        public SettingsWrongTypeException(string message)
            : base(message)
        {
        }

        public SettingsWrongTypeException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 6xxx - Exceptions to track in the Setting.cs registry functions.
    /// </summary>
    public class SettingsSetFailedException : Exception
    {
        public SettingsSetFailedException() : base(string.Empty)
        {
        }

        public SettingsSetFailedException(string message)
            : base(message)
        {
        }

        public SettingsSetFailedException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 6xxx - Exceptions to track in the Setting.cs registry functions.
    /// </summary>
    public class SettingsNoFlagException : Exception
    {
        public SettingsNoFlagException() : base(string.Empty)
        {
        }

        public SettingsNoFlagException(string message)
            : base(message)
        {
        }

        public SettingsNoFlagException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 6xxx - Exceptions to track in the Setting.cs folder functions.
    /// </summary>
    public class SettingsFolderPathNullOrEmptyException : Exception
    {
        /// <summary>
        /// A single type covers both a null and an empty folder path. Only the message can say
        /// which of the two occurred.
        /// </summary>
        public SettingsFolderPathNullOrEmptyException() : base(string.Empty)
        {
        }

        public SettingsFolderPathNullOrEmptyException(string message)
            : base(message)
        {
        }

        public SettingsFolderPathNullOrEmptyException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 6xxx - Exceptions to track in the Setting.cs folder functions.
    /// </summary>
    public class SettingsOpenFolderFailedException : Exception
    {
        public SettingsOpenFolderFailedException() : base(string.Empty)
        {
        }

        public SettingsOpenFolderFailedException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Whatever error opening the folder raised is kept as inner, so the 6xxx report does not
        /// hide the underlying cause.
        /// </summary>
        public SettingsOpenFolderFailedException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
    #endregion

    #region ICIP.cs

    /// <summary>
    /// 7xxx - Exceptions to track in the ICIP.cs functions.
    /// </summary>
    public class IcipOpenDialogFailedException : Exception
    {
        /// <summary>
        /// The ICIP types share the 7xxx range and nothing else. IcipNotInstalledException is not a
        /// kind of this type.
        /// </summary>
        public IcipOpenDialogFailedException() : base(string.Empty)
        {
        }

        public IcipOpenDialogFailedException(string message)
            : base(message)
        {
        }

        public IcipOpenDialogFailedException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 7xxx - Exceptions to track in the ICIP.cs functions.
    /// </summary>
    public class IcipNotInstalledException : Exception
    {
        public IcipNotInstalledException() : base(string.Empty)
        {
        }

        public IcipNotInstalledException(string message)
            : base(message)
        {
        }

        public IcipNotInstalledException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
    #endregion

    #region Installer Exceptions
    /// <summary>
    /// 15xxx - Exception to indiciate that we cannot perform a force upgrade, as the node is already installed
    /// at a more recent value
    /// </summary>
    public class AlreadyInstalledException : Exception
    {
        /// <summary>
        /// Per the summary, this ends a forced upgrade because the installed version is newer. It
        /// marks a skipped upgrade rather than a broken install.
        /// </summary>
        public AlreadyInstalledException() : base(string.Empty)
        {
        }

        public AlreadyInstalledException(string message)
            : base(message)
        {
        }

        public AlreadyInstalledException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 16xxx - Exception to indicate platform is one where we don't can't run the inventory (virtual machine)
    /// </summary>
    public class UnsupportedPlatformException : Exception
    {
        /// <summary>
        /// Per the summary, virtual machines are among the platforms this covers. The type records
        /// no platform detail itself.
        /// </summary>
        public UnsupportedPlatformException() : base(string.Empty)
        {
        }

        public UnsupportedPlatformException(string message)
            : base(message)
        {
        }

        public UnsupportedPlatformException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 17xxx - Exception to indicate language is not supported.
    /// </summary>
    public class UnsupportedLanguageException : Exception
    {
        public UnsupportedLanguageException() : base(string.Empty)
        {
        }

        public UnsupportedLanguageException(string message)
            : base(message)
        {
        }

        public UnsupportedLanguageException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 18xxx - Exception to indicate that the MSI installer of the same name is already running. Force upgrade
    /// only.
    /// </summary>
    public class InstallerAlreadyRunningException : Exception
    {
        /// <summary>
        /// InstallerAlreadyRunningException and ForceUpgradeInstallerAlreadyRunningException are
        /// unrelated types with different ranges. Catching one does not catch the other.
        /// </summary>
        public InstallerAlreadyRunningException()
            : base(string.Empty)
        {
        }

        public InstallerAlreadyRunningException(string message)
            : base(message)
        {
        }

        public InstallerAlreadyRunningException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    #endregion
    #region Floating Button Exceptions
    /// <summary>
    /// 19xxx - Exception to indicate that we got a hide version criteria where the new version was not provided.
    /// </summary>
    public class HideUpdatesInvalidParameterException : Exception
    {
        /// <summary>
        /// The Hide and Get/Set types for updates and their counterparts for messages are separate
        /// types with separate ranges. A handler covering both must name each.
        /// </summary>
        public HideUpdatesInvalidParameterException()
            : base(string.Empty)
        {
        }

        public HideUpdatesInvalidParameterException(string message)
            : base(message)
        {
        }

        public HideUpdatesInvalidParameterException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 19xxx - Exception to indicate that we got a hide message criteria where the new version was not provided.
    /// </summary>
    public class HideMessagesInvalidParameterException : Exception
    {
        public HideMessagesInvalidParameterException()
            : base(string.Empty)
        {
        }

        public HideMessagesInvalidParameterException(string message)
            : base(message)
        {
        }

        public HideMessagesInvalidParameterException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 20xxx - Exception to indicate that hide updates failed, and no uuids or function names matches
    /// </summary>
    public class HideUpdatesNoMatchingIdentifiersException : Exception
    {
        /// <summary>
        /// Raised when none of the given uuids or function names match. The identifiers tried are
        /// reported only if the message lists them.
        /// </summary>
        public HideUpdatesNoMatchingIdentifiersException()
            : base(string.Empty)
        {
        }

        public HideUpdatesNoMatchingIdentifiersException(string message)
            : base(message)
        {
        }

        public HideUpdatesNoMatchingIdentifiersException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 21xxx - Exception to indicate that hide messages failed, and no uuids or function names matches
    /// </summary>
    public class HideMessagesNoMatchingIdentifiersException : Exception
    {
        public HideMessagesNoMatchingIdentifiersException()
            : base(string.Empty)
        {
        }

        public HideMessagesNoMatchingIdentifiersException(string message)
            : base(message)
        {
        }

        public HideMessagesNoMatchingIdentifiersException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 22xxx - Exception to indicate that hide updates failed due to an unsupported duration window
    /// </summary>
    public class HideUpdatesUnsupportedDurationException : Exception
    {
        /// <summary>
        /// Holds no duration value. The rejected window appears in reports only through the
        /// message.
        /// </summary>
        public HideUpdatesUnsupportedDurationException()
            : base(string.Empty)
        {
        }

        public HideUpdatesUnsupportedDurationException(string message)
            : base(message)
        {
        }

        public HideUpdatesUnsupportedDurationException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 23xxx - Exception to indicate that hide messages failed due to an unsupported duration window
    /// </summary>
    public class HideMessagesUnsupportedDurationException : Exception
    {
        public HideMessagesUnsupportedDurationException()
            : base(string.Empty)
        {
        }

        public HideMessagesUnsupportedDurationException(string message)
            : base(message)
        {
        }

        public HideMessagesUnsupportedDurationException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 24xxx - Exception to indicate that GetHiddenUpdates failed
    /// </summary>
    public class GetHiddenUpdatesFailedException : Exception
    {
        /// <summary>
        /// The cause from reading hidden updates survives only through this overload.
        /// </summary>
        public GetHiddenUpdatesFailedException()
            : base(string.Empty)
        {
        }

        public GetHiddenUpdatesFailedException(string message)
            : base(message)
        {
        }

        public GetHiddenUpdatesFailedException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 25xxx - Exception to indicate that GetHiddenMessages failed
    /// </summary>
    public class GetHiddenMessagesFailedException : Exception
    {
        public GetHiddenMessagesFailedException()
            : base(string.Empty)
        {
        }

        public GetHiddenMessagesFailedException(string message)
            : base(message)
        {
        }

        public GetHiddenMessagesFailedException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 26xxx - Exception to indicate that SetHiddenUpdates failed
    /// </summary>
    public class SetHiddenUpdatesFailedException : Exception
    {
        public SetHiddenUpdatesFailedException()
            : base(string.Empty)
        {
        }

        public SetHiddenUpdatesFailedException(string message)
            : base(message)
        {
        }

        public SetHiddenUpdatesFailedException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 27xxx - Exception to indicate that SetHiddenMessages failed
    /// </summary>
    public class SetHiddenMessagesFailedException : Exception
    {
        public SetHiddenMessagesFailedException()
            : base(string.Empty)
        {
        }

        public SetHiddenMessagesFailedException(string message)
            : base(message)
        {
        }

        public SetHiddenMessagesFailedException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 28xxx - Exception to indicate that GetMutedIdentifiers failed
    /// </summary>
    public class GetMutedIdentifiersFailedException : Exception
    {
        /// <summary>
        /// Get and Set for muted identifiers use separate types and ranges, 28xxx and 29xxx.
        /// </summary>
        public GetMutedIdentifiersFailedException()
            : base(string.Empty)
        {
        }

        public GetMutedIdentifiersFailedException(string message)
            : base(message)
        {
        }

        public GetMutedIdentifiersFailedException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 29xxx - Exception to indicate that SetMutedIdentifiers failed
    /// </summary>
    public class SetMutedIdentifiersFailedException : Exception
    {
        public SetMutedIdentifiersFailedException()
            : base(string.Empty)
        {
        }

        public SetMutedIdentifiersFailedException(string message)
            : base(message)
        {
        }

        public SetMutedIdentifiersFailedException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 30xxx - Exception to indicate that there was an invalid version throw when trying to compare drivers
    /// </summary>
    public class CompareDriversNullVersionException : Exception
    {
        /// <summary>
        /// CompareDriversNullVersionException and GetMostRecentDriverNullVersionException share no
        /// base. A null version hit in either path needs its own catch.
        /// </summary>
        public CompareDriversNullVersionException()
            : base(string.Empty)
        {
        }

        public CompareDriversNullVersionException(string message)
            : base(message)
        {
        }

        public CompareDriversNullVersionException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 31xxx - Exception to indicate that there was an invalid version throw when trying to get the most recent driver
    /// </summary>
    public class GetMostRecentDriverNullVersionException : Exception
    {
        public GetMostRecentDriverNullVersionException()
            : base(string.Empty)
        {
        }

        public GetMostRecentDriverNullVersionException(string message)
            : base(message)
        {
        }

        public GetMostRecentDriverNullVersionException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 32xxx - Exception to indicate that the uninstall via upgrade code failed
    /// </summary>
    public class UninstallViaUpgradeCodeFailedException : Exception
    {
        /// <summary>
        /// Each uninstall route has its own type with no common base. A handler covering all
        /// uninstall routes must list each one or catch Exception.
        /// </summary>
        public UninstallViaUpgradeCodeFailedException()
            : base(string.Empty)
        {
        }

        public UninstallViaUpgradeCodeFailedException(string message)
            : base(message)
        {
        }

        public UninstallViaUpgradeCodeFailedException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
    /// <summary>
    /// 33xxx - Exception to indicate that the uninstall via upgrade and product code failed
    /// </summary>
    public class UninstallViaUpgradeAndProductCodeFailedException : Exception
    {
        public UninstallViaUpgradeAndProductCodeFailedException()
            : base(string.Empty)
        {
        }

        public UninstallViaUpgradeAndProductCodeFailedException(string message)
            : base(message)
        {
        }

        public UninstallViaUpgradeAndProductCodeFailedException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
    
    /// <summary>
    /// 34xxx - Exception to indicate that the uninstall via display name code failed
    /// </summary>
    public class UninstallViaDisplayNameFailedException : Exception
    {
        public UninstallViaDisplayNameFailedException()
            : base(string.Empty)
        {
        }

        public UninstallViaDisplayNameFailedException(string message)
            : base(message)
        {
        }

        public UninstallViaDisplayNameFailedException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
    
    /// <summary>
    /// 35xxx - Exception to indicate that the uninstall via orphaned product codes failed
    /// </summary>
    public class UninstallViaOrphanedProductCodesFailedException : Exception
    {
        public UninstallViaOrphanedProductCodesFailedException()
            : base(string.Empty)
        {
        }

        public UninstallViaOrphanedProductCodesFailedException(string message)
            : base(message)
        {
        }

        public UninstallViaOrphanedProductCodesFailedException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
    
    /// <summary>
    /// 36xxx - Exception to indicate that the uninstall via orphaned dependencies failed
    /// </summary>
    public class UninstallViaOrphanedDependenciesFailedException : Exception
    {
        public UninstallViaOrphanedDependenciesFailedException()
            : base(string.Empty)
        {
        }

        public UninstallViaOrphanedDependenciesFailedException(string message)
            : base(message)
        {
        }

        public UninstallViaOrphanedDependenciesFailedException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
    
    /// <summary>
    /// 37xxx - Exception to indicate that the manual removal and clean failed
    /// </summary>
    public class ManuallyRemoveDsaAndCleanFailedException : Exception
    {
        /// <summary>
        /// As the manual removal combines several steps, only the inner exception shows which step
        /// failed.
        /// </summary>
        public ManuallyRemoveDsaAndCleanFailedException()
            : base(string.Empty)
        {
        }

        public ManuallyRemoveDsaAndCleanFailedException(string message)
            : base(message)
        {
        }

        public ManuallyRemoveDsaAndCleanFailedException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 38xxx - Exception to indicate that the run embedded installer failed
    /// </summary>
    public class RunEmbeddedInstallerFailedException : Exception
    {
        public RunEmbeddedInstallerFailedException()
            : base(string.Empty)
        {
        }

        public RunEmbeddedInstallerFailedException(string message)
            : base(message)
        {
        }

        public RunEmbeddedInstallerFailedException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 39xxx - Exception to indicate that there is a fatal uncaught exception at the top level of the persistent loop
    /// </summary>
    public class ForceUpgradeFatalUncaughtException : Exception
    {
        /// <summary>
        /// Per the summary, this is used at the top of the persistent loop. There the caught
        /// exception is the only record of the cause, so it belongs in the inner overload.
        /// </summary>
        public ForceUpgradeFatalUncaughtException()
            : base(string.Empty)
        {
        }

        public ForceUpgradeFatalUncaughtException(string message)
            : base(message)
        {
        }

        public ForceUpgradeFatalUncaughtException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
    
    /// <summary>
    /// 40xxx - Exception to indicate that persistent session was unable to elevate to admin
    /// </summary>
    public class ForceUpgradeNotElevatedException : Exception
    {
        /// <summary>
        /// Records that elevation did not happen. It holds no detail on why, unless that is passed
        /// as message or inner.
        /// </summary>
        public ForceUpgradeNotElevatedException()
            : base(string.Empty)
        {
        }

        public ForceUpgradeNotElevatedException(string message)
            : base(message)
        {
        }

        public ForceUpgradeNotElevatedException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 41xxx - Exception to indicate that a Force Upgrade has been initiated, and we stop running this app.
    /// </summary>
    public class ForceUpgradeInitiated : Exception
    {
        /// <summary>
        /// Per the summary, this stops the app once an upgrade has begun. It derives directly from
        /// Exception, so a generic catch on the way up intercepts the stop and the app keeps
        /// running.
        /// </summary>
        public ForceUpgradeInitiated()
            : base(string.Empty)
        {
        }

        public ForceUpgradeInitiated(string message)
            : base(message)
        {
        }

        public ForceUpgradeInitiated(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 42xxx - Exception to indicate that the install operation cannot proceed as it's already running at the OS level
    /// </summary>
    public class ForceUpgradeInstallerAlreadyRunningException : Exception
    {
        /// <summary>
        /// Distinct from InstallerAlreadyRunningException (18xxx). A handler that must cover both
        /// cases lists both.
        /// </summary>
        public ForceUpgradeInstallerAlreadyRunningException()
            : base(string.Empty)
        {
        }

        public ForceUpgradeInstallerAlreadyRunningException(string message)
            : base(message)
        {
        }

        public ForceUpgradeInstallerAlreadyRunningException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 43xxx - Exception to indicate that the kill process failed giving the process name.
    /// </summary>
    public class ForceUpgradeKillProcessFailedException : Exception
    {
        /// <summary>
        /// ForceUpgradeKillProcessFailedException, ForceUpgradeKillRunningInstallersFailedException
        /// and KillProcessException are three unrelated types. Catching one misses the other two.
        /// </summary>
        public ForceUpgradeKillProcessFailedException()
            : base(string.Empty)
        {
        }

        public ForceUpgradeKillProcessFailedException(string message)
            : base(message)
        {
        }

        public ForceUpgradeKillProcessFailedException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 44xxx - Exception to indicate that the kill multiple process failed giving the installer names
    /// </summary>
    public class ForceUpgradeKillRunningInstallersFailedException : Exception
    {
        /// <summary>
        /// Per the summary, the installer names go into the message. The type has no field for
        /// them.
        /// </summary>
        public ForceUpgradeKillRunningInstallersFailedException()
            : base(string.Empty)
        {
        }

        public ForceUpgradeKillRunningInstallersFailedException(string message)
            : base(message)
        {
        }

        public ForceUpgradeKillRunningInstallersFailedException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 45xxx - Exception to indicate the app failed to show the upgrade window
    /// </summary>
    public class ForceUpgradeFailedToNotifyException : Exception
    {
        /// <summary>
        /// The three notify failures (plain, with button, fallback) are separate types and ranges,
        /// so reports can tell which display path failed.
        /// </summary>
        public ForceUpgradeFailedToNotifyException()
            : base(string.Empty)
        {
        }

        public ForceUpgradeFailedToNotifyException(string message)
            : base(message)
        {
        }

        public ForceUpgradeFailedToNotifyException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 46xxx - Exception to indicate the app failed to show the upgrade window with button
    /// </summary>
    public class ForceUpgradeFailedToNotifyWithButtonException : Exception
    {
        public ForceUpgradeFailedToNotifyWithButtonException()
            : base(string.Empty)
        {
        }

        public ForceUpgradeFailedToNotifyWithButtonException(string message)
            : base(message)
        {
        }

        public ForceUpgradeFailedToNotifyWithButtonException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 47xxx - Exception to indicate the app failed to show the upgrade window in fallback mode
    /// </summary>
    public class ForceUpgradeFailedToNotifyFallbackException : Exception
    {
        public ForceUpgradeFailedToNotifyFallbackException()
            : base(string.Empty)
        {
        }

        public ForceUpgradeFailedToNotifyFallbackException(string message)
            : base(message)
        {
        }

        public ForceUpgradeFailedToNotifyFallbackException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 48xxx - Exception to indicate that the app failed to determine where the app is registered
    /// </summary>
    public class ForceUpgradeFailedToDetermineAppRegistrationException : Exception
    {
        public ForceUpgradeFailedToDetermineAppRegistrationException()
            : base(string.Empty)
        {
        }

        public ForceUpgradeFailedToDetermineAppRegistrationException(string message)
            : base(message)
        {
        }

        public ForceUpgradeFailedToDetermineAppRegistrationException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 49xxx - Exception to indicate that the app successfully ran a force upgrade
    /// </summary>
    public class ForceUpgradeSuccessException : Exception
    {
        /// <summary>
        /// Reports success by being thrown. It derives directly from Exception, so any catch
        /// (Exception) between the thrower and the intended handler takes it and stops it there as
        /// if it were a failure.
        /// </summary>
        public ForceUpgradeSuccessException()
            : base(string.Empty)
        {
        }

        public ForceUpgradeSuccessException(string message)
            : base(message)
        {
        }

        public ForceUpgradeSuccessException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 49xxx - Exception to indicate that resizable bar has issues with messaging.
    /// </summary>
    public class ResizableBarMessageException : Exception
    {
        /// <summary>
        /// Shares the 49xxx prefix with ForceUpgradeSuccessException in its summary. The two types
        /// are otherwise unrelated.
        /// </summary>
        public ResizableBarMessageException()
            : base(string.Empty)
        {
        }

        public ResizableBarMessageException(string message)
            : base(message)
        {
        }

        public ResizableBarMessageException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    #endregion

    #region SessionExceptions

    /// <summary>
    /// 50xxx - Session On Start Exceptions
    /// </summary>
    public class SessionOnStartInitConfigDataFailed : Exception
    {
        /// <summary>
        /// Several session types lack the Exception suffix but still derive from Exception and
        /// behave like the rest.
        /// </summary>
        public SessionOnStartInitConfigDataFailed() : base(string.Empty)
        {
        }

        public SessionOnStartInitConfigDataFailed(string message)
            : base(message)
        {
        }

        public SessionOnStartInitConfigDataFailed(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 50xxx - Session On Start Exceptions
    /// </summary>
    public class SessionOnStartInitConfigDataStaleFailed : Exception
    {
        /// <summary>
        /// Unrelated by type to SessionOnStartInitConfigDataFailed. A handler for one does not
        /// catch the other.
        /// </summary>
        public SessionOnStartInitConfigDataStaleFailed() : base(string.Empty)
        {
        }

        public SessionOnStartInitConfigDataStaleFailed(string message)
            : base(message)
        {
        }

        public SessionOnStartInitConfigDataStaleFailed(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 50xxx - Session On Start Exceptions
    /// </summary>
    public class SessionGetComputerDsaOperatingSystemFailedException : Exception
    {
        public SessionGetComputerDsaOperatingSystemFailedException() : base(string.Empty)
        {
        }

        public SessionGetComputerDsaOperatingSystemFailedException(string message)
            : base(message)
        {
        }

        public SessionGetComputerDsaOperatingSystemFailedException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 50xxx - Session On Start Exceptions
    /// </summary>
    public class SessionOsDetailsCollectionNullException : Exception
    {
        public SessionOsDetailsCollectionNullException() : base(string.Empty)
        {
        }

        public SessionOsDetailsCollectionNullException(string message)
            : base(message)
        {
        }

        public SessionOsDetailsCollectionNullException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 50xxx - Session On Start Exceptions
    /// </summary>
    public class KillProcessException : Exception
    {
        /// <summary>
        /// This sits in the 50xxx session range, yet it is a different type from the force-upgrade
        /// kill-process types.
        /// </summary>
        public KillProcessException() : base(string.Empty)
        {
        }

        public KillProcessException(string message)
            : base(message)
        {
        }

        public KillProcessException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 50xxx - Session On Start Exceptions
    /// </summary>
    public class StopServiceFailedException : Exception
    {
        public StopServiceFailedException() : base(string.Empty)
        {
        }

        public StopServiceFailedException(string message)
            : base(message)
        {
        }

        public StopServiceFailedException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 50xxx - Session On Start Exceptions
    /// </summary>
    public class SsdNullModelException : Exception
    {
        public SsdNullModelException() : base(string.Empty)
        {
        }

        public SsdNullModelException(string message)
            : base(message)
        {
        }

        public SsdNullModelException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 50xxx - Session On Start Exceptions
    /// </summary>
    public class SessionOnStartBadState : Exception
    {
        public SessionOnStartBadState() : base(string.Empty)
        {
        }

        public SessionOnStartBadState(string message)
            : base(message)
        {
        }

        public SessionOnStartBadState(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 50xxx - Session On Start Exceptions
    /// </summary>
    public class SessionOnStartOsDataError : Exception
    {
        public SessionOnStartOsDataError() : base(string.Empty)
        {
        }

        public SessionOnStartOsDataError(string message)
            : base(message)
        {
        }

        public SessionOnStartOsDataError(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 50xxx - Session On Start Exceptions
    /// </summary>
    public class UnexpectedStartSessionState : Exception
    {
        public UnexpectedStartSessionState() : base(string.Empty)
        {
        }

        public UnexpectedStartSessionState(string message)
            : base(message)
        {
        }

        public UnexpectedStartSessionState(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 50xxx - Persistent Session Exceptions
    /// </summary>
    public class PersistentSessionNotStarted : Exception
    {
        /// <summary>
        /// Same 50xxx range as the session-start types, but the summary ties it to the persistent
        /// session.
        /// </summary>
        public PersistentSessionNotStarted() : base(string.Empty)
        {
        }

        public PersistentSessionNotStarted(string message)
            : base(message)
        {
        }

        public PersistentSessionNotStarted(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 50xxx - Network Refresh Exception
    /// </summary>
    public class NetworkRefreshFailed : Exception
    {
        /// <summary>
        /// NetworkRefreshFailed and NetworkRefreshFailedNoFallback are separate types. The
        /// NoFallback case is not caught by a handler for NetworkRefreshFailed.
        /// </summary>
        public NetworkRefreshFailed() : base(string.Empty)
        {
        }

        public NetworkRefreshFailed(string message)
            : base(message)
        {
        }

        public NetworkRefreshFailed(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 50xxx - Network Refresh Exception
    /// </summary>
    public class NetworkRefreshFailedNoFallback : Exception
    {
        public NetworkRefreshFailedNoFallback() : base(string.Empty)
        {
        }

        public NetworkRefreshFailedNoFallback(string message)
            : base(message)
        {
        }

        public NetworkRefreshFailedNoFallback(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 50xxx - Network Refresh Exception
    /// </summary>
    public class RefreshLimitNoFallback : Exception
    {
        /// <summary>
        /// Shares the network-refresh group in its summary but no base with the two types above.
        /// </summary>
        public RefreshLimitNoFallback() : base(string.Empty)
        {
        }

        public RefreshLimitNoFallback(string message)
            : base(message)
        {
        }

        public RefreshLimitNoFallback(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    #endregion

    #region RebuildCacheExceptions

    /// <summary>
    /// 51xxx - Rebuild Cache Exceptions
    /// </summary>
    public class StaleSoftwareConfigurationsFallback : Exception
    {
        /// <summary>
        /// Each Stale...Fallback type has its own range from 51xxx to 54xxx and no shared base. A
        /// handler covering all cache rebuilds must list each one.
        /// </summary>
        public StaleSoftwareConfigurationsFallback() : base(string.Empty)
        {
        }

        public StaleSoftwareConfigurationsFallback(string message)
            : base(message)
        {
        }

        public StaleSoftwareConfigurationsFallback(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 52xxx - Rebuild Cache Base Device List Exceptions
    /// </summary>
    public class StaleDeviceDataFallback : Exception
    {
        public StaleDeviceDataFallback() : base(string.Empty)
        {
        }

        public StaleDeviceDataFallback(string message)
            : base(message)
        {
        }

        public StaleDeviceDataFallback(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 53xxx - Rebuild Cache Storage Device Names Exceptions
    /// </summary>
    public class StaleStorageDeviceDataFallback : Exception
    {
        public StaleStorageDeviceDataFallback() : base(string.Empty)
        {
        }

        public StaleStorageDeviceDataFallback(string message)
            : base(message)
        {
        }

        public StaleStorageDeviceDataFallback(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 54xxx - Rebuild Cache System Inventory Exceptions
    /// </summary>
    public class StaleSystemInventoryDataFallback : Exception
    {
        public StaleSystemInventoryDataFallback() : base(string.Empty)
        {
        }

        public StaleSystemInventoryDataFallback(string message)
            : base(message)
        {
        }

        public StaleSystemInventoryDataFallback(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    #endregion

    #region SystemInventory

    /// <summary>
    /// 55xxx - System Inventory Exceptions
    /// </summary>
    public class SessionNoDsaOs : Exception
    {
        /// <summary>
        /// Despite the Session prefix, the summary puts this type in the 55xxx system inventory
        /// range.
        /// </summary>
        public SessionNoDsaOs() : base(string.Empty)
        {
        }

        public SessionNoDsaOs(string message)
            : base(message)
        {
        }

        public SessionNoDsaOs(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 55xxx - System Inventory Exceptions
    /// </summary>
    public class SystemInventoryFailedTranslations : Exception
    {
        public SystemInventoryFailedTranslations() : base(string.Empty)
        {
        }

        public SystemInventoryFailedTranslations(string message)
            : base(message)
        {
        }

        public SystemInventoryFailedTranslations(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 55xxx - System Inventory Exceptions
    /// </summary>
    public class SystemInventoryFailedXmlDocument : Exception
    {
        /// <summary>
        /// Any XML parse error behind this failure survives only as inner.
        /// </summary>
        public SystemInventoryFailedXmlDocument() : base(string.Empty)
        {
        }

        public SystemInventoryFailedXmlDocument(string message)
            : base(message)
        {
        }

        public SystemInventoryFailedXmlDocument(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    #endregion

    #region RegistryUpdate

    /// <summary>
    /// 56xxx - Registry / Search / Rest API Update
    /// </summary>
    public class NoSoftwareConfigurations : Exception
    {
        /// <summary>
        /// The RegistryUpdate types share the 56xxx range and no base class.
        /// </summary>
        public NoSoftwareConfigurations() : base(string.Empty)
        {
        }

        public NoSoftwareConfigurations(string message)
            : base(message)
        {
        }

        public NoSoftwareConfigurations(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 56xxx - Registry / Search / Rest API Update
    /// </summary>
    public class DsaAddedToDirectoryPath : Exception
    {
        public DsaAddedToDirectoryPath() : base(string.Empty)
        {
        }

        public DsaAddedToDirectoryPath(string message)
            : base(message)
        {
        }

        public DsaAddedToDirectoryPath(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 56xxx - Registry / Search / Rest API Update
    /// </summary>
    public class NoRegistryFileException : Exception
    {
        public NoRegistryFileException() : base(string.Empty)
        {
        }

        public NoRegistryFileException(string message)
            : base(message)
        {
        }

        public NoRegistryFileException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 56xxx - Registry / Search / Rest API Update
    /// </summary>
    public class RegistryUpdateCheckException : Exception
    {
        public RegistryUpdateCheckException() : base(string.Empty)
        {
        }

        public RegistryUpdateCheckException(string message)
            : base(message)
        {
        }

        public RegistryUpdateCheckException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 56xxx - Registry / Search / Rest API Update
    /// </summary>
    public class RegistryUpdateException : Exception
    {
        public RegistryUpdateException() : base(string.Empty)
        {
        }

        public RegistryUpdateException(string message)
            : base(message)
        {
        }

        public RegistryUpdateException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
    
    /// <summary>
    /// 57xxx - Exception for an unsuccessful HTTP response
    /// </summary>
    public class UnsuccessfulHttpResponseException : Exception
    {
        /// <summary>
        /// Holds no status code or response body. Those reach a report only through the message.
        /// </summary>
        public UnsuccessfulHttpResponseException() : base(string.Empty)
        {
        }

        public UnsuccessfulHttpResponseException(string message)
            : base(message)
        {
        }

        public UnsuccessfulHttpResponseException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
    
    /// <summary>
    /// 58xxx - Exception for restricted user state (no GUI)
    /// </summary>
    public class UserRestrictionReason : Exception
    {
        /// <summary>
        /// Despite a name that reads like a value, this is an exception type that is thrown and
        /// caught. Per the summary, it covers the restricted state with no GUI.
        /// </summary>
        public UserRestrictionReason() : base(string.Empty)
        {
        }

        public UserRestrictionReason(string message)
            : base(message)
        {
        }

        public UserRestrictionReason(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 59xxx - Exception for Stopping if Id is not found in GetDownloadFile Verify function
    /// </summary>
    public class StopDownloadUnknownIdException : Exception
    {
        /// <summary>
        /// Holds no field for the unknown Id. It is reported only if written into the message.
        /// </summary>
        public StopDownloadUnknownIdException() : base(string.Empty)
        {
        }

        public StopDownloadUnknownIdException(string message)
            : base(message)
        {
        }

        public StopDownloadUnknownIdException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Derives directly from Exception, like the rest. A handler for StopDownloadUnknownIdException
    /// does not catch it.
    /// </summary>
    public class MultipleAutoDownloadsException: Exception
    {
        /// <summary>
        /// As with the other types, Message stays empty unless the caller passes text.
        /// </summary>
        public MultipleAutoDownloadsException() : base(string.Empty)
        {
        }

        public MultipleAutoDownloadsException(string message)
            : base(message)
        {
        }

        public MultipleAutoDownloadsException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    #endregion
}
