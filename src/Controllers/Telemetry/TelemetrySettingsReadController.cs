/*
 * Reads the telemetry data environment from the local machine settings registry key and exposes it
 * through the settings-read interface. GetSourceEnvironment first asks GetDataEnvironmentFlag
 * whether a DataEnvironment string value exists. Only then does it read the SourceEnvironment
 * value, parse it as an integer and map it onto the SourceEnvironment enum. A missing flag, a
 * missing value, an unparsable string or an undefined number all resolve to Production. Every
 * other interface member throws NotSupportedException.
 */
using System;
using Intel.DSA.CommonCore.Interfaces;
using Microsoft.Win32;
using Intel.DSA.CommonCore.Helpers;
using Intel.DSA.CommonCore.Enums;
using Intel.DSA.CrossCommonCore.Rules.Enums;

namespace Intel.DSA.CommonCore.Controllers.Telemetry
{
    /// <summary>
    /// Reads telemetry settings
    /// </summary>
    public class TelemetrySettingsReadController : ISettingsRead
    {
        /// <summary>
        /// Controller to handle the loading of registry for settings
        /// </summary>
        private readonly IRegistry _registryController;

        /// <summary>
        /// Logging object to use
        /// </summary>
        private readonly ILogging _logging;

        /// <summary>
        /// Key for dev/test environment
        /// </summary>
        public const string DATA_ENVIRONMENT_SETTING_NAME = "DataEnvironment";
        /// <summary>
        /// Registry value name under the settings key whose string content must hold the integer
        /// value of a SourceEnvironment member; it is read only when the DataEnvironment value is
        /// present.
        /// </summary>
        public const string SOURCE_ENVIRONMENT_SETTING_NAME = "SourceEnvironment";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="logging">Logging object</param>
        /// <param name="registryController">Registry controller to use</param>
        public TelemetrySettingsReadController(ILogging logging, IRegistry registryController)
        {
            _logging = logging ?? throw new ArgumentNullException(nameof(logging));
            // The registry controller is stored without a null check; a null one makes both
            // supported getters fail inside their try blocks and fall back to false and
            // Production.
            _registryController = registryController;
        }

        public bool GetDataEnvironmentFlag()
        {
            try
            {
                // Only the presence of a string-typed DataEnvironment value matters and its
                // content is discarded, so a value of another registry kind leaves the flag off.
                return _registryController.DoesValueExist(RegistryHive.LocalMachine, CommonConstants.IDSA_SETTINGS_KEY, DATA_ENVIRONMENT_SETTING_NAME, RegistryValueKind.String, out _);
            }
            catch (Exception ex)
            {
                _logging.TraceError($"Unable to get {DATA_ENVIRONMENT_SETTING_NAME} setting", ex, GetType(), nameof(GetDataEnvironmentFlag));
                return false;
            }
        }

        public SourceEnvironment GetSourceEnvironment()
        {
            // Without the flag the SourceEnvironment value is never read, so that value on its own
            // cannot move telemetry off Production.
            if (!GetDataEnvironmentFlag())
            {
                return SourceEnvironment.Production;
            }

            try
            {
                // A missing value comes back as null and is turned into an exception so it takes
                // the same logged Production fallback as a parse failure.
                var settingObject = _registryController.GetStringValue(RegistryHive.LocalMachine, CommonConstants.IDSA_SETTINGS_KEY, SOURCE_ENVIRONMENT_SETTING_NAME) ?? throw new ArgumentOutOfRangeException($"No value for {SOURCE_ENVIRONMENT_SETTING_NAME} in registry");

                // The setting is stored as a decimal string: "2" parses to 2, while a name such as
                // "Qa" fails here and ends in Production.
                if (!int.TryParse(settingObject, out int setting))
                {
                    throw new ArgumentOutOfRangeException("Failed to parse an int from " + SOURCE_ENVIRONMENT_SETTING_NAME);
                }

                // Casting any int to the enum succeeds, so this check stops an unnamed value from
                // being returned; for example 99, if no member has that value, is logged and
                // replaced by Production.
                if (!Enum.IsDefined(typeof(SourceEnvironment), setting))
                {
                    _logging.TraceError($"{setting} is not a valid {SOURCE_ENVIRONMENT_SETTING_NAME} setting", GetType(), "GetSourceEnvironment");
                    return SourceEnvironment.Production;
                }

                return (SourceEnvironment)setting;
            }
            catch (Exception ex)
            {
                _logging.TraceError($"Unable to get {SOURCE_ENVIRONMENT_SETTING_NAME} setting", ex, GetType(), nameof(GetSourceEnvironment));
                return SourceEnvironment.Production;
            }
        }

        /// <summary>
        /// This and every remaining interface member throw NotSupportedException, so this reader
        /// must only be given to callers that ask for the environment settings.
        /// </summary>
        public bool GetAutoDownload()
        {
            throw new NotSupportedException();
        }

        public string GetAvailableUpdateIds()
        {
            throw new NotSupportedException();
        }

        public bool GetBetaOptIn()
        {
            throw new NotSupportedException();
        }

        public bool GetDisableAutoSelfUpdate()
        {
            throw new NotSupportedException();
        }

        public string GetDsaDataDirectory()
        {
            throw new NotSupportedException();
        }

        public string GetDsaDirectory()
        {
            throw new NotSupportedException();
        }

        public bool GetDsaDirectoryFallback()
        {
            throw new NotSupportedException();
        }

        public string GetDsaDirectoryNoFallback()
        {
            throw new NotSupportedException();
        }

        public string GetDownloadsDirectory()
        {
            throw new NotSupportedException();
        }

        public bool GetDownloadsDirectoryFallback()
        {
            throw new NotSupportedException();
        }

        public bool IsCustomDownloadsDirectory()
        {
            throw new NotSupportedException();
        }

        public string GetDownloadsDirectoryBase()
        {
            throw new NotSupportedException();
        }

        public string GetDsaInstallsLogDirectory()
        {
            throw new NotSupportedException();
        }

        public string GetDsaLocalLogDirectory()
        {
            throw new NotSupportedException();
        }

        public string GetDsaLogDirectory()
        {
            throw new NotSupportedException();
        }

        public string GetDsaServiceLogDirectory()
        {
            throw new NotSupportedException();
        }

        public CommonCore.Enums.LanguageSetting GetLanguageSetting()
        {
            throw new NotSupportedException();
        }

        public NotificationFrequencyEnum GetNotificationFrequency()
        {
            throw new NotSupportedException();
        }

        public int GetNumberUpdatesAvailable()
        {
            throw new NotSupportedException();
        }

        public bool GetOverrideIntelDetection()
        {
            throw new NotSupportedException();
        }

        public int GetResultsRefreshCount()
        {
            throw new NotSupportedException();
        }

        public long GetResultsRefreshTicks()
        {
            throw new NotSupportedException();
        }

        public UserLanguage GetSystemDefaultLanguage()
        {
            throw new NotSupportedException();
        }

        public bool IsLanguageSettingValid()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// LogSettings also throws, so this reader cannot be passed to code that logs the full set
        /// of settings.
        /// </summary>
        public void LogSettings(ILogging logging)
        {
            throw new NotSupportedException();
        }
    }
}
