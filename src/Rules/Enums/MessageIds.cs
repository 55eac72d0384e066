namespace Intel.DSA.CommonCore.Rules.Enums
{
    /// <summary>
    /// Represents message identifiers for all messages displayed on a system.
    /// </summary>
    public enum MessageIds
    {
        /// <summary>
        /// No message.
        /// </summary>
        None = 0,

        #region Session
#pragma warning disable SA1310 // Field names should not contain underscore
        #region Startup
        /// <summary>
        /// Sys_SessionStartup_NoConfigData_NoInternetException.
        /// </summary>
        SessionStartupNoConfigDataNoInternet = 4000,

        /// <summary>
        /// Sys_SessionStartup_NoConfigData_NetworkErrorException.
        /// </summary>
        SessionStartupNoConfigDataNetworkError = 4001,

        /// <summary>
        /// Sys_SessionStartup_NoConfigData_UnknownException.
        /// </summary>
        SessionStartupNoConfigDataUnknown = 4002,

        /// <summary>
        /// Sys_SessionStartup_InvalidConfigDataException.
        /// </summary>
        SessionStartupInvalidConfigData = 4003,

        /// <summary>
        /// Sys_SessionStartup_PopulateException.
        /// </summary>
        SessionStartupPopulateException = 4004,

        /// <summary>
        /// Sys_SessionStartup_BadRulesEngineException.
        /// </summary>
        SessionBadRulesEngine = 4005,
        #endregion Startup

        #region Refresh
        /// <summary>
        /// Sys_SessionForceRefreshNoConfigData_NoInternetException.
        /// </summary>
        SessionForceRefreshNoConfigDataNoInternet = 4006,

        /// <summary>
        /// Sys_SessionForceRefreshNoConfigData_NetworkErrorException.
        /// </summary>
        SessionForceRefreshNoConfigDataNetworkError = 4007,

        /// <summary>
        /// Sys_SessionForceRefreshInvalidConfigDataException.
        /// </summary>
        SessionForceRefreshInvalidConfigData = 4008,

        /// <summary>
        /// Sys_SessionForceRefreshPopulateException.
        /// </summary>
        SessionForceRefreshPopulateException = 4009,

        /// <summary>
        /// Sys_SessionAfterInstallPopulateException.
        /// </summary>
        SessionAfterInstallPopulateException = 4010,

        /// <summary>
        /// Sys_SessionStartupPersistentSessionNotStarted.
        /// </summary>
        SessionStartupPersistentSessionNotStarted = 4011,

        /// <summary>
        /// Sys_SessionForceRefreshNoInternetFallbackDataWarning.
        /// </summary>
        SessionForceRefreshNoInternetFallbackData = 4012,

        /// <summary>
        /// Sys_SessionForceRefreshNetworkErrorFallbackDataWarning.
        /// </summary>
        SessionForceRefreshNetworkErrorFallbackData = 4013,
        #endregion Refresh

        #region SessionStartupStaleData
        /// <summary>
        /// Sys_SessionStartupStaleConfigData_NoInternetException.
        /// </summary>
        SessionStartupStaleConfigDataNoInternet = 4014,
        #endregion SessionStartupStaleData

        #region SessionStartupStaleConfigDataNetworkError
        /// <summary>
        /// Sys_SessionStartupStaleConfigData_NetworkErrorException.
        /// </summary>
        SessionStartupStaleConfigDataNetworkError = 4015,
        #endregion SessionStartupStaleConfigDataNetworkError

        #region SessionStaleDeviceData
        /// <summary>
        /// Sys_SessionStaleDeviceData.
        /// </summary>
        SessionStaleDeviceData = 4016,
        #endregion SessionStaleDeviceData

        #region SessionStaleUpdateData
        /// <summary>
        /// Sys_SessionStaleUpdateData.
        /// </summary>
        SessionStaleUpdateData = 4017,
        #endregion SessionStaleUpdateData

        #region SessionStaleStorageDeviceData
        /// <summary>
        /// Sys_SessionStaleStorageDeviceData.
        /// </summary>
        SessionStaleStorageDeviceData = 4018,
        #endregion SessionStaleStorageDeviceData

        #region SessionStaleSystemInventoryData
        /// <summary>
        /// Sys_SessionStaleSystemInventoryData.
        /// </summary>
        SessionStaleSystemInventoryData = 4019,
        #endregion SessionStaleSystemInventoryData

        #region SessionNoDsaOs
        /// <summary>
        /// Sys_SessionNoDsaOs.
        /// </summary>
        SessionNoDsaOs = 4020,
        #endregion SessionNoDsaOs

        #region SessionNoSafeDsaDirectory
        /// <summary>
        /// Sys_SessionNoSafeDsaDirectory.
        /// </summary>
        SessionNoSafeDsaDirectory = 4021,
        #endregion SessionNoSafeDsaDirectory

        #region SessionUpdatePopulateException
        /// <summary>
        /// Sys_SessionUpdatePopulateException.
        /// </summary>
        SessionUpdatePopulateException = 4022,
        #endregion SessionUpdatePopulateException

        #region SessionUpdateNoConfigDataNoInternet
        /// <summary>
        /// Sys_SessionUpdateNoConfigData_NoInternetException.
        /// </summary>
        SessionUpdateNoConfigDataNoInternet = 4023,
        #endregion SessionUpdateNoConfigDataNoInternet

        #region SessionUpdateStaleConfigDataNoInternet
        /// <summary>
        /// Sys_SessionUpdateStaleConfigData_NoInternetException.
        /// </summary>
        SessionUpdateStaleConfigDataNoInternet = 4024,
        #endregion SessionUpdateStaleConfigDataNoInternet

        #region SessionUpdateNoConfigDataNetworkError
        /// <summary>
        /// Sys_SessionUpdateNoConfigData_NetworkErrorException.
        /// </summary>
        SessionUpdateNoConfigDataNetworkError = 4025,
        #endregion SessionUpdateNoConfigDataNetworkError

        #region SessionUpdateStaleConfigDataNetworkError
        /// <summary>
        /// Sys_SessionUpdateStaleConfigData_NetworkErrorException.
        /// </summary>
        SessionUpdateStaleConfigDataNetworkError = 4026,
        #endregion SessionUpdateStaleConfigDataNetworkError

        #region SessionUpdateInvalidConfigData
        /// <summary>
        /// Sys_SessionUpdateInvalidConfigData.
        /// </summary>
        SessionUpdateInvalidConfigData = 4027,
        #endregion SessionUpdateInvalidConfigData

        #region SessionUpdateStaleConfigData
        /// <summary>
        /// Sys_SessionUpdateStaleConfigData.
        /// </summary>
        SessionUpdateStaleConfigData = 4028,
        #endregion SessionUpdateStaleConfigData

        #region SessionNoSoftwareConfigurations
        /// <summary>
        /// No software configurations identified.
        /// </summary>
        SessionNoSoftwareConfigurations = 4029,
        #endregion SessionNoSoftwareConfigurations

        #region SessionRefreshLimitNoConfigData
        /// <summary>
        /// Sys_SessionRefreshLimit_NoConfigData_UnknownException.
        /// </summary>
        SessionRefreshLimitNoConfigData = 4030,
        #endregion SessionRefreshLimitNoConfigData

#pragma warning restore SA1310 // Field names should not contain underscore
        #endregion Session

        #region Arc
#pragma warning disable SA1310 // Field names should not contain underscore
        #region OS
        /// <summary>
        /// Sys_Arc_OsNotCompatible.
        /// </summary>
        ArcOsNotCompatible = 1000,
        #endregion OS

        #region ResizableBar
        /// <summary>
        /// Sys_Arc_ResizableBarNotSupported.
        /// </summary>
        ArcResizableBarNotSupported = 1001,
        #endregion ResizableBar

        #region ResizableBarNotEnabled
        /// <summary>
        /// Sys_Arc_ResizableBarNotEnabled.
        /// </summary>
        ArcResizableBarNotEnabled = 1002,
        #endregion ResizableBarNotEnabled

        #region ResizableBarError
        /// <summary>
        /// Sys_Arc_CheckResizableBarError.
        /// </summary>
        ArcCheckResizableBarError = 1003,
        #endregion ResizableBarError

        #region Arc_NotRunningInUefiMode
        /// <summary>
        /// Sys_Arc_NotRunningInUefiMode.
        /// </summary>
        ArcNotRunningInUefiMode = 1004,
        #endregion Arc_NotRunningInUefiMode

        #region ArcCompatibilityPass
        /// <summary>
        /// Sys_Arc_CompatibilityPass.
        /// </summary>
        ArcCompatibilityPass = 1005,
        #endregion ArcCompatibilityPass
#pragma warning restore SA1310 // Field names should not contain underscore
        #endregion Arc

        #region Platform
#pragma warning disable SA1310 // Field names should not contain underscore
        /// <summary>
        /// Sys_Platform_CheckPlatformError.
        /// </summary>
        CheckPlatformError = 2000,

        /// <summary>
        /// Sys_Platform_CheckAmdPlatform.
        /// </summary>
        CheckAmdPlatform = 2001,

        /// <summary>
        /// Sys_Platform_PlatformFwUpdateAvailable.
        /// </summary>
        PlatformFwUpdateAvailable = 2002,

        /// <summary>
        /// Sys_Platform_PlatformFwWithoutReBar.
        /// </summary>
        PlatformFwWithoutReBar = 2003,

        /// <summary>
        /// Sys_Platform_PlatformFwOnOdm.
        /// </summary>
        PlatformFwOnOdm = 2004,

        /// <summary>
        /// Sys_Platform_PlatformLegacy.
        /// </summary>
        PlatformLegacy = 2005,

        /// <summary>
        /// Sys_Platform_IntelArcReady.
        /// </summary>
        IntelArcReady = 2006,
#pragma warning restore SA1310 // Field names should not contain underscore
        #endregion Platform
    }
}
