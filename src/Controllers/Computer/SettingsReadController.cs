using System;
using System.IO;
using Intel.DSA.CommonCore.Helpers;
using Intel.DSA.CommonCore.Interfaces;
using Microsoft.Win32;

namespace Intel.DSA.CommonCore.Controllers.Computer
{
    /// <summary>
    /// Reads settings through SettingsSourceController and maps missing, undefined or unreadable
    /// values to fixed defaults. Nearly every getter catches, logs and returns a default instead of
    /// throwing.
    /// </summary>
    public class SettingsReadController : ISettingsRead
    {
        /// <summary>
        /// REG_DWORD showing user's preferred language. Zero, if not set, is "system default” language.
        /// </summary>
        public const string LANGUAGE_SETTING_NAME = "LanguageSetting";
        /// <summary>
        /// The laguage per Windows/Windows Update/System
        /// </summary>
        public const string SYSTEM_DEFAULT_LANGUAGE = "SystemDefaultLanguage";
        /// <summary>
        /// REG_DWORD showing desired source environment. Zero, if not set, is production source.
        /// </summary>
        public const string SOURCE_ENVIRONMENT_SETTING_NAME = "SourceEnvironment";

        /// <summary>
        /// REG_BOOL showing if a user wants to override the default detection logic
        /// </summary>
        public const string OVERRIDE_INTEL_DETECTION_SETTING_NAME = "OverrideIntelDetection";

        /// <summary>
        /// Number of times result have been refreshed since the last load
        /// </summary>
        public const string RESULTS_REFRESH_COUNT_SETTING_NAME = "ResultsRefreshCount";

        /// <summary>
        /// Ticks of last refresh of results
        /// </summary>
        public const string RESULTS_REFRESH_TICKS_SETTING_NAME = "ResultsRefreshTicks";

        /// <summary>
        /// Number of Updates Available (For Notification Settings page and scheduled service)
        /// </summary>
        public const string NUMBER_UPDATES_AVAILABLE_SETTING_NAME = "NumberUpdatesAvailable";

        /// <summary>
        /// Read as a string; GetAvailableUpdateIds returns an empty string when it is unset.
        /// </summary>
        public const string AVAILABLE_UPDATE_IDS_SETTING_NAME = "AvailableUpdateIds";

        /// <summary>
        /// REG_DWORD describing how frequently the service should search for updates
        /// </summary>
        public const string NOTIFICATION_FREQUENCY_SETTING_NAME = "NotificationFrequency";

        /// <summary>
        /// Whether we should automatically download ready updates
        /// </summary>
        public const string AUTO_DOWNLOAD_SETTING_NAME = "AutoDownload";

        /// <summary>Whether the user has opted to recieve beta updates</summary>
        public const string BETA_OPT_IN_SETTING_NAME = "BetaOptIn";

        /// <summary>Path to where to download our updates to</summary>
        public const string DOWNLOADS_DIRECTORY_SETTING_NAME = "DownloadsDirectory";

        /// <summary>Whether to ignore the DownloadsDirectory and just use the default</summary>
        public const string DOWNLOADS_DIRECTORY_FALLBACK_SETTING_NAME = "DownloadsDirectoryFallback";

        public const string DSA_DIRECTORY_SETTING_NAME = "DsaDirectory";
        /// <summary>
        /// Read as a flag by GetDsaDirectoryFallback. When it is set, every path built from
        /// GetDsaDirectory moves under DsaDirectoryFallback.
        /// </summary>
        public const string DSA_DIRECTORY_FALLBACK_SETTING_NAME = "DsaDirectoryFallback";

        /// <summary>
        /// Override various environment settings
        /// </summary>
        public const string DATA_ENVIRONMENT_SETTING_NAME = "DataEnvironment";

        /// <summary>
        /// Disable applying self-update to DSA automatically
        ///
        /// DISABLING SELF-UPDATE IS NOT SUPPORTED AND
        /// MAY RESULT IN THE APPLICATION BEING UNUSABLE
        ///
        /// </summary>
        public const string DISABLE_AUTO_SELF_UPDATE_SETTING_NAME = "DisableAutoSelfUpdate";

        /// <summary>
        /// Name for the data directory within IDSA's base data directory
        /// </summary>
        public const string DATA_DIR_NAME = "Data";

        /// <summary>
        /// Name for the downloads directory
        /// </summary>
        public const string DOWNLOADS_DIR_NAME = "Downloads";

        /// <summary>
        /// Name for the logs directory
        /// </summary>
        public const string LOGS_DIR_NAME = "Logs";


        /// <summary>
        /// Name for the recurring service logs directory
        /// </summary>
        public const string SERVICE_LOGS_DIR_NAME = "Service";

        /// <summary>
        /// Name for the local logs directory
        /// </summary>
        public const string LOCAL_LOGS_DIR_NAME = "Local";

        /// <summary>
        /// Name for the installs logs directory
        /// </summary>
        public const string INSTALLS_LOGS_DIR_NAME = "Installs";

        /// <summary>
        /// Interface to use for settings
        /// </summary>
        public ISettingsSource SettingsSourceController { protected get; set; }

        /// <summary>
        /// Interface to use for seeing current build variant
        /// </summary>
        public IBuildKind BuildKind { protected get; set; }

        /// <summary>
        /// Interface to use for logging
        /// </summary>
        public ILogging Logging { protected get; set; }

        /// <summary>
        /// Interface to use for file system
        /// </summary>
        public IFileSystemSafety FileSystemSafety { protected get; set; }

        /// <summary>
        /// Static but assigned in the instance constructor, so it is null until the first
        /// SettingsReadController is created, and every later construction assigns it again.
        /// </summary>
        public static string DefaultDsaDirectory
        {
            get;
            private set;
        }

        /// <summary>
        /// For example C:\Windows\Temp\Intel\DSA.
        /// </summary>
        public static string DsaDirectoryFallback
        {
            get;
            private set;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public SettingsReadController()
        {
            
            SettingsSourceController = new SettingsSourceController();
            // Errors in the methods below are logged through Global.Logging directly, so replacing
            // the Logging property does not redirect them.
            Logging = Global.Logging;
            IFileSystem fsController = new FileSystemController();
            FileSystemSafety = new FileSystemSafetyController(fsController);
            BuildKind = Common.BuildKind;

            // For example C:\ProgramData gives C:\ProgramData\Intel\DSA.
            string commonApplicationDataFolderPath = fsController.GetCommonApplicationDataFolder();

            DefaultDsaDirectory = Path.Combine(commonApplicationDataFolderPath, "Intel", "DSA");
            // ExpandEnvironmentVariables leaves "%SystemRoot%" unchanged when the variable is not
            // set, which would make this a relative path.
            DsaDirectoryFallback = Path.Combine(Environment.ExpandEnvironmentVariables("%SystemRoot%"), "Temp", "Intel", "DSA");
        }

        /// <summary>
        /// Gets the user's preferred language from the registry
        /// </summary>
        /// <returns>The language setting if set, otherwise 'SystemDefault'</returns>
        public Enums.LanguageSetting GetLanguageSetting()
        {
            // Unset, undefined and unreadable values all come back as SystemDefault. Only the last
            // two are logged.
            try
            {
                int? value = SettingsSourceController.ReadIntSetting(LANGUAGE_SETTING_NAME);

                //If we don't have a setting value, then this is an expected case.  Return 'SystemDefault'
                if (value == null)
                {
                    return Enums.LanguageSetting.SystemDefault;
                }

                //Make sure we have a valid language setting
                if (!Enum.IsDefined(typeof(Enums.LanguageSetting), value.Value))
                {
                    Global.Logging.TraceError($"{value.Value} is not a valid {LANGUAGE_SETTING_NAME} setting", GetType());
                    return Enums.LanguageSetting.SystemDefault;
                }

                //All checks have been passed, so return the value
                return (Enums.LanguageSetting)value.Value;
            }
            catch (Exception e)
            {
                Global.Logging.TraceError("Unable to get LanguageSetting setting", e, GetType());
                return (Enums.LanguageSetting.SystemDefault); //Let the system pick for you later
            }
        }

        /// <summary>
        /// Checks whether the stored language setting is unset or a known language
        /// </summary>
        /// <returns>False only if a stored value is not a valid language setting</returns>
        public bool IsLanguageSettingValid()
        {
            try
            {
                int? value = SettingsSourceController.ReadIntSetting(LANGUAGE_SETTING_NAME);

                //If we don't have a setting value, then they're depending upon us to pick! That's okay.
                if (value == null)
                {
                    return true;
                }

                //Make sure we have a valid language setting
                if (!Enum.IsDefined(typeof(Enums.LanguageSetting), value.Value))
                {
                    Global.Logging.TraceError($"{value.Value} is not a valid {LANGUAGE_SETTING_NAME} setting", GetType());
                    return false;
                }
            }
            catch (Exception e)
            {
                Global.Logging.TraceError("Unable to get LanguageSetting setting", e, GetType());

                // Use the system default if we hit trouble
            }

            // Reached both for a defined value and after a read failure, so a failed read counts
            // as valid.
            return true; // Let the system be used
        }

        /// <summary>
        /// A stored defined number wins. Unset or undefined values fall back to the current UI
        /// culture, but a read failure returns NOTHING instead of a culture lookup.
        /// </summary>
        public CrossCommonCore.Rules.Enums.UserLanguage GetSystemDefaultLanguage()
        {
            try
            {
                // Get a locale and ask what the user's current language is
                LocalizationController localizationController = new LocalizationController();

                int? value = SettingsSourceController.ReadIntSetting(SYSTEM_DEFAULT_LANGUAGE);

                //If we don't have a setting value, then this is an expected case.  Return 'SystemDefault'
                if (value == null)
                {
                    return (localizationController.GetUserLanguageFromSystemDefault());
                }

                //Make sure we have a valid language setting - Invalid means see what it is from the system
                if (!Enum.IsDefined(typeof(CrossCommonCore.Rules.Enums.UserLanguage), value.Value))
                {
                    Global.Logging.TraceError($"{value.Value} is not a valid {SYSTEM_DEFAULT_LANGUAGE} setting", GetType());
                    return (localizationController.GetUserLanguageFromSystemDefault());
                }

                //All checks have been passed, so return the value
                return (CrossCommonCore.Rules.Enums.UserLanguage)value.Value;
            }
            catch (Exception e)
            {
                Global.Logging.TraceError("Unable to get SystemDefaultLanguage setting", e, GetType());

                // Return NOTHING so we don't overide behaviors
                return (CrossCommonCore.Rules.Enums.UserLanguage.NOTHING); //Let the system pick for you later
            }

        }

        /**
         * Gets whether the application is supposed to be running in the data environment
         *
         * @return     True is data environment is enabled
         */
        public bool GetDataEnvironmentFlag()
        {
            // This flag gates GetSourceEnvironment, GetDisableAutoSelfUpdate and
            // GetOverrideIntelDetection. When it is false or unreadable, those return their
            // defaults without reading their own settings.
            try
            {
                return SettingsSourceController.ReadFlag(DATA_ENVIRONMENT_SETTING_NAME);
            }
            catch (Exception e)
            {
                Global.Logging.TraceError("Unable to get DataEnvironment setting", e, GetType());
                return (false);
            }
        }

        /**
         * Gets the desired IDSS source environment. If the DataEnvironment setting is not 
         * enabled, this function will always return production source
         *
         * @return     The desired source environment
         */
        public Enums.SourceEnvironment GetSourceEnvironment()
        {
            //If data env setting isn't true, return default
            if (!GetDataEnvironmentFlag())
            {
                return (Enums.SourceEnvironment.Production);
            }

            // Unset, undefined and unreadable values all give Production. Only the last two are
            // logged.
            try
            {
                int? value = SettingsSourceController.ReadIntSetting(SOURCE_ENVIRONMENT_SETTING_NAME);

                //If we don't have a setting value, then this is an expected case.  Return 'Production'
                if (value == null)
                {
                    return (Enums.SourceEnvironment.Production);
                }

                //Make sure we have a valid source setting
                if (!Enum.IsDefined(typeof(Enums.SourceEnvironment), value.Value))
                {
                    Global.Logging.TraceError($"{value.Value} is not a valid {SOURCE_ENVIRONMENT_SETTING_NAME} setting", GetType());
                    return Enums.SourceEnvironment.Production;
                }

                //All checks have been passed, so return the value
                return (Enums.SourceEnvironment)value.Value;
            }
            catch (Exception e)
            {
                Global.Logging.TraceError("Unable to get SourceEnvironment setting", e, GetType());
                return Enums.SourceEnvironment.Production;
            }
        }

        /**
         * Returns whether the DisableAutoSelfUpdate setting is enabled. If the DataEnvironment
         * setting is not enabled, this function will always return false
         *
         * @return     Whether self-updates are disabled
         */
        public bool GetDisableAutoSelfUpdate()
        {
            //If data env setting isn't true, return default
            if (!GetDataEnvironmentFlag())
            {
                return (false);
            }

            try
            {
                bool? value = SettingsSourceController.ReadBoolSetting(DISABLE_AUTO_SELF_UPDATE_SETTING_NAME);

                // Unset means automatic self-update stays enabled.
                if (value == null)
                {
                    return false;
                }

                return (value.Value);
            }
            catch (Exception e)
            {
                Global.Logging.TraceError("Unable to get DisableAutoSelfUpdate setting", e, GetType());
                return false;
            }
        }

        /**
         * Returns whether the OverrideIntelDetection setting is enabled. If the DataEnvironment
         * setting is not enabled, this function will always return false
         *
         * @return     Whether Intel detection is overriden
         */
        public bool GetOverrideIntelDetection()
        {
            //If data setting isn't true, return default
            if (!GetDataEnvironmentFlag())
            {
                return (false);
            }

            try
            {
                bool? value = SettingsSourceController.ReadBoolSetting(OVERRIDE_INTEL_DETECTION_SETTING_NAME);

                //If we don't have a setting value, then this is an expected case.  Return false
                if (value == null)
                {
                    return false;
                }

                //All checks have been passed, so return the value
                return (value.Value);
            }
            catch (Exception e)
            {
                Global.Logging.TraceError("Unable to get OverrideIntelDetection setting", e, GetType());
                return (false);
            }
        }

		/// <summary>
        /// Gets number of results refreshes since last load
        /// </summary>
        public int GetResultsRefreshCount()
        {
            try
            {
                // No range check: any stored int, negative included, is returned as is. Unset and
                // unreadable values give 0.
                int? value = SettingsSourceController.ReadIntSetting(RESULTS_REFRESH_COUNT_SETTING_NAME);

                //If we don't have a setting value, then this is an expected case.  Return 0
                if (value == null)
                {
                    return ( 0 );
                }

                //All checks have been passed, so return the value
                return (value.Value);
            }
            catch (Exception e)
            {
                Global.Logging.TraceError("Unable to get ResultsRefreshCount setting", e, GetType());
                return (0);
            }
        }

        /// <summary>
        /// Gets ticks of last time results were refeshed
        /// </summary>
        public long GetResultsRefreshTicks()
        {
            string settingAsString;
            try
            {
                // Read as a string and parsed because tick counts for present-day times are around
                // 6 x 10^17, far above int.MaxValue (2,147,483,647).
                settingAsString = SettingsSourceController.ReadStringSetting(RESULTS_REFRESH_TICKS_SETTING_NAME);

                /*If nothing's there still */
                if (settingAsString == null)
                {
                    /*Min value, not 0, because then TimeSpan has a problem */
                    return DateTime.MinValue.Ticks;
                }

                long parsedValue;
                if (!long.TryParse(settingAsString, out parsedValue))
                {
                    Global.Logging.TraceError(settingAsString + " is not a valid ResultsRefreshTicks setting", GetType());
                    return DateTime.MinValue.Ticks;
                }

                return parsedValue;
            }
            catch (Exception e)
            {
                Global.Logging.TraceError("Unable to get ResultsRefreshTicks setting", e, GetType());
                return DateTime.MinValue.Ticks;
            }
        }

        /// <summary>
        /// Gets the number of updates available
        /// </summary>
        /// <returns> >= 0 if a scan has been run successfully, -1 otherwise</returns>
        public int GetNumberUpdatesAvailable()
        {
            try
            {
                // -1 means no successful scan. Unset values and read failures give -1, values
                // below -1 give 0 and are logged, and -1 or above is returned unchanged. For
                // example, a stored -5 gives 0 and a stored -1 gives -1.
                int? value = SettingsSourceController.ReadIntSetting(NUMBER_UPDATES_AVAILABLE_SETTING_NAME);

                if (value == null)
                {
                    return -1; //Setting is unset
                }

                /* Negative numbers are invalid and meaningless */
                if (value.Value < -1)
                {
                    Global.Logging.TraceError($"{value.Value} is not a valid {NUMBER_UPDATES_AVAILABLE_SETTING_NAME} setting", GetType());
                    return (0); /* Setting is invalid. No updates */
                }

                return (int) value.Value;
            }
            catch (Exception e)
            {
                Global.Logging.TraceError("Unable to get NumberUpdatesAvailable setting", e, GetType());
                return (-1);
            }
        }

        /// <summary>
        /// Returns the notification frequency (from number corresponding to enum)
        /// </summary>
        public Enums.NotificationFrequencyEnum GetNotificationFrequency()
        {
            try
            {
                int? value = SettingsSourceController.ReadIntSetting(NOTIFICATION_FREQUENCY_SETTING_NAME);

                //If we don't have a setting value, then this is an expected case.  Return default
                if (value == null)
                {
                    return (Enums.NotificationFrequencyEnum.Daily); //Let the system pick for you later
                }

                //Make sure we have a valid notification frequency setting
                if (!Enum.IsDefined(typeof(Enums.NotificationFrequencyEnum), value.Value))
                {
                    // Throwing sends an undefined value into the catch below, so it is logged and
                    // replaced by Daily just like a read failure.
                    throw new Exception($"{value.Value} is not a valid {NOTIFICATION_FREQUENCY_SETTING_NAME} setting");
                }

                //All checks have been passed, so return the value
                return (Enums.NotificationFrequencyEnum)value.Value;

            }
            catch (Exception e)
            {
                Global.Logging.TraceError("Unable to get NotificationFrequency setting", e, GetType());
                return (Enums.NotificationFrequencyEnum.Daily); //Let the system pick for you later
            }
        }

        /// <summary>
        /// Returns whether the Auto Download setting is enabled. 
        /// </summary>
        public bool GetAutoDownload()
        {
            try
            {
                // Unset and unreadable values both mean off.
                bool? value = SettingsSourceController.ReadBoolSetting(AUTO_DOWNLOAD_SETTING_NAME);

                //If the values not there, it should be false
                if (value == null)
                {
                    return false;
                }

                return value.Value;
            }
            catch (Exception e)
            {
                Global.Logging.TraceError("Unable to get AutoDownload setting", e, GetType());
                return (false);
            }
        }

        /// <summary>
        /// Returns true if the user has opted into beta updates
        /// </summary>
        public bool GetBetaOptIn()
        {
            try
            {
                // Unset and unreadable values both mean not opted in.
                bool? value = SettingsSourceController.ReadBoolSetting(BETA_OPT_IN_SETTING_NAME);
                
                //If the values not there, it should be false
                if (value == null)
                {
                    return false;
                }

                return value.Value;
            }
            catch (Exception e)
            {
                Global.Logging.TraceError("Unable to get BetaOptIn setting", e, GetType());
                return (false);
            }
        }

        public string GetAvailableUpdateIds()
        {
            try
            {
                // Never null: unset values and read failures both give an empty string.
                return SettingsSourceController.ReadStringSetting(AVAILABLE_UPDATE_IDS_SETTING_NAME) ?? string.Empty;
            }
            catch (Exception e)
            {
                Global.Logging.TraceError("Unable to get AvailableUpdateIds setting", e, GetType());
                return string.Empty;
            }
        }

        /// <summary>
        /// Retrieves the DSA directory from settings or fallback if necessary
        /// </summary>
        /// <returns>DSA Directory</returns>
        public string GetDsaDirectory()
        {
            // The flag is read on every call, so a change to it moves the Data, Logs and default
            // Downloads paths on the next call.
            if (GetDsaDirectoryFallback())
            {
                return DsaDirectoryFallback;
            }

            // Setting also not fallback setting
            return DefaultDsaDirectory;
        }

        /// <summary>
        /// Retrieves the default DSA directory, ignoring the fallback setting
        /// </summary>
        /// <returns>DSA Directory</returns>
        public string GetDsaDirectoryNoFallback()
        {
            // Setting also not fallback setting
            return DefaultDsaDirectory;
        }

        /// <summary>
        /// Retrieves the DSA directory fallback setting if it exists
        /// </summary>
        /// <returns>DsaDirectoryFallback</returns>
        public bool GetDsaDirectoryFallback()
        {
            try
            {
                // Check DsaDirectoryFallback setting.
                // The flag is set if the value exists.
                return SettingsSourceController.ReadFlag(DSA_DIRECTORY_FALLBACK_SETTING_NAME);
            }
            catch (Exception e)
            {
                CrossSolutionCommon.SafeLogError("Unable to get DsaDirectoryFallback setting", e, GetType());
                return false;
            }
        }

        /// <summary>
        /// Retrieves the downloads directory from settings
        /// </summary>
        /// <returns>Downloads Directory</returns>
        public string GetDownloadsDirectory()
        {
            //Make our DefaultSetting: e.g., C:\ProgramData\Intel\DSA\Downloads
            string defaultSetting = Path.Combine(GetDsaDirectory(), DOWNLOADS_DIR_NAME);

            //Check if we need to use the fallback. If so, return default
            if (GetDownloadsDirectoryFallback())
            {
                // This flag ignores a custom DownloadsDirectory but still follows the DSA
                // directory fallback, since defaultSetting comes from GetDsaDirectory.
                return (defaultSetting);
            }

            try
            {
                string value = SettingsSourceController.ReadStringSetting(DOWNLOADS_DIRECTORY_SETTING_NAME);
                // An empty string is treated like an unset value.
                if (string.IsNullOrEmpty(value))
                {
                    return (defaultSetting);
                }

                //If our setting exists, add /Downloads to it
                //User didn't specify a setting, or we don't know what it's for, use the default
                return Path.Combine(value, DOWNLOADS_DIR_NAME);
            }
            catch (Exception e)
            {
                CrossSolutionCommon.SafeLogError("Unable to get DownloadsDirectory setting", e, GetType());
                return (defaultSetting);
            }
        }

        /// <summary>
        /// Gets the downloads directory from settings but does not append Downloads to it
        /// </summary>
        /// <returns>Downloads Directory base (without the Downloads subdirectory)</returns>
        public string GetDownloadsDirectoryBase()
        {
            /* Make our DefaultSetting: e.g., C:\ProgramData\Intel\DSA */
            string defaultSetting = GetDsaDirectory();

            // Unlike GetDownloadsDirectory, this does not check DownloadsDirectoryFallback, so it
            // returns a custom base even when that flag is set.
            try
            {
                string value = SettingsSourceController.ReadStringSetting(DOWNLOADS_DIRECTORY_SETTING_NAME);
                if (string.IsNullOrEmpty(value))
                {
                    return (defaultSetting);
                }

                //If our setting exists, that's it
                //User didn't specify a setting, or we don't know what it's for, use the default
                return (value);
            }
            catch (Exception e)
            {
                CrossSolutionCommon.SafeLogError("Unable to get DownloadsDirectory setting", e, GetType());
                return (defaultSetting);
            }
        }

        /// <summary>
        /// Retrieves the downloads directory fallback setting if it exists
        /// </summary>
        /// <returns>DownloadsDirectoryFallback</returns>
        public bool GetDownloadsDirectoryFallback()
        {
            try
            {
                //Check DownloadFallback setting. The flag is set if the value exists
                return SettingsSourceController.ReadFlag(DOWNLOADS_DIRECTORY_FALLBACK_SETTING_NAME);
            }
            catch (Exception e)
            {
                CrossSolutionCommon.SafeLogError("Unable to get DownloadsDirectoryFallback setting", e, GetType());
                return (false);
            }
        }

        /// <summary>
        /// Returns whether there is a custom path for the downloads directory
        /// </summary>
        /// <returns>True if there is a custom download directory path</returns>
        public bool IsCustomDownloadsDirectory()
        {
            // There is no catch here, so a read failure reaches the caller. This also ignores
            // DownloadsDirectoryFallback, so it can be true while GetDownloadsDirectory returns
            // the default.
            return (!string.IsNullOrEmpty(SettingsSourceController.ReadStringSetting(DOWNLOADS_DIRECTORY_SETTING_NAME)));
        }

        /// <summary>
        /// Retrieves the data directory from settings
        /// </summary>
        /// <returns>Data Directory</returns>
        public string GetDsaDataDirectory()
        {
            //Make our DefaultSetting: e.g., C:\ProgramData\Intel\DSA\Data
            return (Path.Combine(GetDsaDirectory(), DATA_DIR_NAME));
        }

        /// <summary>
        /// Retrieves the log directory from settings
        /// </summary>
        /// <returns>Logs Directory</returns>
        public string GetDsaLogDirectory()
        {
            //Make our DefaultSetting: e.g., C:\ProgramData\Intel\DSA\Logs
            return (Path.Combine(GetDsaDirectory(), LOGS_DIR_NAME));
        }

        /// <summary>
        /// Retrieves the service log directory from settings
        /// </summary>
        /// <returns>Service logs Directory</returns>
        public string GetDsaServiceLogDirectory()
        {
            // For example C:\ProgramData\Intel\DSA\Logs\Service.
            return Path.Combine(GetDsaDirectory(), LOGS_DIR_NAME, SERVICE_LOGS_DIR_NAME);
        }

        /// <summary>
        /// Retrieves the local log directory from settings
        /// </summary>
        /// <returns>Logs directory</returns>
        public string GetDsaLocalLogDirectory() {
            //Make our DefaultSetting: e.g., C:\ProgramData\Intel\DSA\Logs\Local
            return Path.Combine(GetDsaDirectory(), LOGS_DIR_NAME, LOCAL_LOGS_DIR_NAME);
        }

        /// <summary>
        /// Retrieves the install log directory from settings
        /// </summary>
        /// <returns>Logs directory</returns>
        public string GetDsaInstallsLogDirectory()
        {
            //Make our DefaultSetting: e.g., C:\ProgramData\Intel\DSA\Logs\Local\Installs
            return Path.Combine(GetDsaDirectory(), LOGS_DIR_NAME, LOCAL_LOGS_DIR_NAME, INSTALLS_LOGS_DIR_NAME);
        }

        /// <summary>
        /// Logs all the settings.
        /// </summary>
        public void LogSettings(ILogging logging)
        {
            // Every value is read before anything is logged. A failed read is logged by its own
            // getter, and the default is what gets printed here.
            Enums.LanguageSetting       laguageSetting                  = GetLanguageSetting();
            Enums.SourceEnvironment     sourceEnv                       = GetSourceEnvironment();
            bool                        overrideIntel                   = GetOverrideIntelDetection();
            Enums.NotificationFrequencyEnum notificationFrequency       = GetNotificationFrequency();
            bool                        autoDownload                    = GetAutoDownload();
            bool                        betaOptIn                       = GetBetaOptIn();
            string                      dsaDirectory                    = GetDsaDirectory();
            string                      downloadsDirectory              = GetDownloadsDirectoryBase();
            bool                        isDataEnvironment               = GetDataEnvironmentFlag();
            bool                        disableAutoSelfUpdate           = GetDisableAutoSelfUpdate();

            if (!BuildKind.IsProdBuild())
            {
                logging.TraceInformation($"IsDevBuild: {BuildKind.IsDevBuild()}", GetType());
                logging.TraceInformation($"IsBetaBuild: {BuildKind.IsBetaBuild()}", GetType());
            }

            logging.TraceInformation($"LanguageSetting: {laguageSetting}", GetType());

            // Source environment and detection override can only differ from their defaults while
            // the data environment is on. DisableAutoSelfUpdate is logged only when that is
            // combined with a dev build.
            if (isDataEnvironment)
            {
                logging.TraceInformation($"DataEnvironment: enabled", GetType());
                logging.TraceInformation($"SourceEnvironment: {sourceEnv}", GetType());
                logging.TraceInformation($"OverrideIntelDetection: {overrideIntel}", GetType());


                if (BuildKind.IsDevBuild())
                {
                    logging.TraceInformation($"DisableAutoSelfUpdate: {disableAutoSelfUpdate}", GetType());
                }
            }

            logging.TraceInformation($"NotificationFrequency: {notificationFrequency}", GetType());
            logging.TraceInformation($"AutoDownload: {autoDownload}", GetType());
            logging.TraceInformation($"BetaOptIn: {betaOptIn}", GetType());

            // Log in-case there is a DFCI behavior
            // Paths for actual content of directories can't be shared at time of logging
            // because the actual path could have changed
            if (dsaDirectory.Equals(DefaultDsaDirectory, StringComparison.OrdinalIgnoreCase))
            {
                // Reached only when the DSA fallback is not in use, so a relocated DSA directory
                // is never written to the log.
                logging.TraceInformation("DsaDirectory: " + dsaDirectory, GetType());
            }

            if (downloadsDirectory.Equals(DefaultDsaDirectory, StringComparison.OrdinalIgnoreCase))
            {
                // downloadsDirectory is the base without Downloads, so this matches only when no
                // custom DownloadsDirectory is set and the DSA fallback is off.
                logging.TraceInformation("DownloadsDirectory: " + downloadsDirectory, GetType());
            }
        }
    }
}
