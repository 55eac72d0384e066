/*
 * Reads the application's settings: language and its validity, system default language,
 * environment flags, self-update and detection overrides, and refresh counts and ticks. It also
 * covers available updates, notification frequency, auto-download and beta opt-in. Directory
 * getters for the tool, downloads, data and logs come with Fallback, NoFallback and Base variants
 * alongside the plain one. LogSettings writes the settings through the ILogging it is given.
 */
using Intel.DSA.CommonCore.Enums;
using Intel.DSA.CrossCommonCore.Rules.Enums;

namespace Intel.DSA.CommonCore.Interfaces
{
    public interface ISettingsRead
    {
        LanguageSetting GetLanguageSetting();
        bool IsLanguageSettingValid();
        UserLanguage GetSystemDefaultLanguage();
        bool GetDataEnvironmentFlag();
        SourceEnvironment GetSourceEnvironment();
        bool GetDisableAutoSelfUpdate();
        bool GetOverrideIntelDetection();
        int GetResultsRefreshCount();
        long GetResultsRefreshTicks();
        int GetNumberUpdatesAvailable();
        NotificationFrequencyEnum GetNotificationFrequency();
        bool GetAutoDownload();
        bool GetBetaOptIn();
        string GetAvailableUpdateIds();
        string GetDsaDirectory();
        string GetDsaDirectoryNoFallback();
        bool GetDsaDirectoryFallback();
        string GetDownloadsDirectory();
        string GetDownloadsDirectoryBase();
        bool GetDownloadsDirectoryFallback();
        bool IsCustomDownloadsDirectory();
        string GetDsaDataDirectory();
        string GetDsaLogDirectory();
        string GetDsaServiceLogDirectory();
        string GetDsaLocalLogDirectory();
        string GetDsaInstallsLogDirectory();
        void LogSettings(ILogging logging);
    }
}
