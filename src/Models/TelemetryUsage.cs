/*
 * Declares the telemetry vocabulary as enums: session names, keys for session and event details,
 * and closed sets of values such as API names, failure kinds, handled exception kinds and user
 * actions, none with explicit numbers, so each member takes its zero-based position and each
 * type's default is its first member.
 */
namespace Intel.DSA.CommonCore.Models
{
    /// <summary>
    /// Keys for event details; the 70 members are numbered 0 to 69, so inserting a key mid-list
    /// renumbers every key after it.
    /// </summary>
    public enum TelemetryEventDetail
    {
        AppName,
        BiosVersionFull,
        BiosVersionComparison,
        BiosVersionCount,
        Count,
        CommonComputerManufacturer,
        CommonComputerModel,
        CommonOsBuild,
        CommonOsLanguage,
        CommonOsName,
        CommonOsVersion,
        CommonIcipGuid,
        ComputerManufacturer,
        ComputerModel,
        Culture,
        DCRecordId,
        DeviceClassGuid,
        DeviceId,
        DeviceIdDev,
        DeviceIdVid,
        DeviceIdPid,
        DeviceIdRev,
        DeviceIdSubsys,
        DeviceIdVen,
        DeviceName,
        DownloadType,
        DriverDeviceId,
        DriverDeviceIdDev,
        DriverDeviceIdVid,
        DriverDeviceIdPid,
        DriverDeviceIdRev,
        DriverDeviceIdSubsys,
        DriverDeviceIdVen,
        DriverInfFile,
        DriverIsOemCustomized,
        DriverManufacturer,
        DriverReleaseDate,
        DriverVersion,
        EpmId,
        ExceptionType,
        ExternalApiFailureKind,
        ExternalApiName,
        FileUrl,
        HandledExceptionKind,
        Hostname,
        IcipInstalled,
        InstallerGuid,
        InstallType,
        IsLatest,
        OperatingSystemId,
        OperatingSystemIs64Bit,
        OperatingSystemVersion,
        OptaneRstFailureKind,
        ProcessExitCode,
        ProcessorId,
        RegistryKeyName,
        RestApiFailureKind,
        RestApiName,
        ScanFailureKind,
        SelfUpdateResult,
        SettingAutoCheckScanFrequency,
        SettingDownloadDirectory,
        SettingLanguage,
        SettingLogDirectory,
        SupportedLanguage,
        TrayFailureKind,
        UnexpectedDataKind,
        UpdateCurrentVersion,
        UpdateLatestVersion,
        UserLanguage,
    }

    /// <summary>
    /// Shares four member names with TelemetryRestApiFailureKindEnum, but the numbers differ:
    /// NoSessionDownloadDirectory is 4 here and 3 there, so the two types cannot be swapped through
    /// their integer values.
    /// </summary>
    public enum TelemetryExternalApiFailureKindEnum
    {
        HttpRequestFailure,
        NoInternet,
        Unclassified,
        OemSupportListFileNotFound,
        NoSessionDownloadDirectory,
        UnknownSession,
        UnknownDownloadCenterRecord,
        UnknownSessionDownloadDirectory,
    }

    /// <summary>
    /// Differs from TelemetryRestApiNameValueEnum: it has GetDownloads, which that one lacks, and
    /// lacks Error, Image, Ping and ReportSave, so shared names shift, for example IsLatest is 8
    /// here and 9 there.
    /// </summary>
    public enum TelemetryExternalApiNameValueEnum
    {
        Download,
        DownloadCancel,
        DownloadProgress,
        GetDownloads,
        GetProductsAndDownloads,
        Install,
        InstallCancel,
        InstallProgress,
        IsLatest,
        Update
    }

    /// <summary>
    /// DcOsDownloadError is 0, so an unassigned value of this type reads as that kind.
    /// </summary>
    public enum TelemetryHandledExceptionKindEnum
    {
        DcOsDownloadError,
        DefaultNetworkCredentialFailed,
        EnumerateDeviceError,
        FailedDirectX,
        FailedDirectXUnsafePath,
        FailedIcipCommand,
        FailedToCalculateSha1,
        FailedToClearScanAfterRebootFlag,
        FailedToDeleteInstallStates,
        FailedToDeleteInstallStatesNotNeeded,
        FailedToGetPreviousScanData,
        FailedToLoadSystemGatherXml,
        FailedToLoadReportTemplate,
        FailedSettingsDialog,
        GenerateHtmlReportError,
        ProcessOptane,
        ProcessRst,
        RunDism,
        SystemGatherParseNodeError,
        SystemGatherParseQueryError,
        TrayGetCultureSettingError,
        TraySetCultureError,
        VersionFromProductCodeFailed,
    }

    /// <summary>
    /// All is 0, so a default value of this type means All, not Individual.
    /// </summary>
    public enum TelemetryInstallKindEnum
    {
        All,
        Individual
    }

    /// <summary>
    /// Yes is 0, so a default or unassigned value reads as Yes rather than NotDetermined.
    /// </summary>
    public enum TelemetryOemCustomizedValueEnum
    {
        Yes,
        No,
        NotDetermined
    }

    /// <summary>
    /// With a single member, FindCpuId is also the default value.
    /// </summary>
    public enum TelemetryOptaneRstFailureKindEnum
    {
        FindCpuId,
    }

    public enum TelemetryRestApiFailureKindEnum
    {
        HttpRequestFailure,
        NoInternet,
        Unclassified,
        NoSessionDownloadDirectory,
        ResolveDownloadDirectory,
    }

    public enum TelemetryRestApiNameValueEnum
    {
        Download,
        DownloadCancel,
        DownloadProgress,
        Error,
        GetProductsAndDownloads,
        Image,
        Install,
        InstallCancel,
        InstallProgress,
        IsLatest,
        Ping,
        ReportSave,
        Update
    }

    /// <summary>
    /// Success is 0, so default(TelemetryResultValueEnum) is Success and a result that is never set
    /// reads as success.
    /// </summary>
    public enum TelemetryResultValueEnum
    {
        Success,
        Failure,
    }

    /// <summary>
    /// OsNotSupported also appears in TelemetryUnexpectedDataKindEnum, as 8 here and 14 there.
    /// </summary>
    public enum TelemetryScanFailureKindEnum
    {
        GetBios,
        GetDevicesDrivers,
        GetDrivers,
        GetDriversIntelSystem,
        GetOptaneRst,
        GetPrograms,
        GetScsiDevicesDrivers,
        NoDevices,
        OsNotSupported,
        Unclassified,
    }

    /// <summary>
    /// AppName is 0 here as in TelemetryEventDetail, but the sets otherwise diverge; ScanType, for
    /// instance, exists only here.
    /// </summary>
    public enum TelemetrySessionDetail
    {
        AppName,
        ExternalApiName,
        RestApiName,
        ScanInitiatedBy,
        ScanType,
        UpdateType,
        UserActionName,
    }

    /// <summary>
    /// The 17 session names run 0 to 16, with AutoScanPoll as the default.
    /// </summary>
    public enum TelemetrySessionName
    {
        AutoScanPoll,
        AppStart,
        ExternalApiCall,
        HandledException,
        InvalidCertificate,
        RestApiCall,
        RecordDevicesAndDrivers,
        ScanFull,
        ScanUpdatesOnly,
        SessionPopulate,
        TrayPoll,
        UnexpectedData,
        UnhandledException,
        Update,
        UpdatePoll,
        UploadDevices,
        UserAction
    }

    public enum TelemetrySettingKindEnum
    {
        Custom
    }

    /// <summary>
    /// Unclassified is 0 here, whereas in both API failure-kind enums it is 2.
    /// </summary>
    public enum TelemetryTrayPollErrorKindEnum
    {
        Unclassified,
        NoEndPoint,
    }

    public enum TelemetryUnexpectedDataKindEnum
    {
        BadSha1,
        BlankOrNullSha1,
        DriverDateComparisonScan,
        DriverDateComparisonInstall,
        DriverNotFoundAfterInstallWmi,
        DriverNotFoundAfterInstallWmiOld,
        ExistingSystemInventoryNode,
        IntelSystemBiosBadRegistry,
        IntelSystemBiosBadWmi,
        IntelSystemBiosException,
        IntelSystemBiosNotEnoughParts,
        IntelSystemBiosRegistry,
        IntelSystemBiosUsedBadWmi,
        IntelSystemNotFound,
        OsNotSupported,
    }

    public enum TelemetryUpdateKindEnum
    {
        Poll,
        RestApi
    }

    /// <summary>
    /// CheckForNewDrivers is 0, and the set has no member for no action, so an unset value reads as
    /// CheckForNewDrivers.
    /// </summary>
    public enum TelemetryUserActionValueEnum
    {
        CheckForNewDrivers,
        Exit,
        FrequentlyAskedQuestions,
        GetSupport,
        Icip,
        Settings,
    }
}
