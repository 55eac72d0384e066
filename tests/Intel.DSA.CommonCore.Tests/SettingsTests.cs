/*
 * Checks SettingsReadController against the registry-backed SettingsSourceController and the
 * JSON-backed SettingsFromFile. Each instance creates a temp folder, points Global logging at a
 * log inside it and sets Global.Registry. Dispose deletes the source environment, data environment
 * and language values from the settings key. Tests that write other values remove them in their
 * own finally.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using Intel.DSA.CommonCore.Controllers.Computer;
using Intel.DSA.CommonCore.Controllers.FileSource;
using Intel.DSA.CommonCore.Enums;
using Intel.DSA.CommonCore.Helpers;
using Intel.DSA.CrossCommonCore.Rules.Enums;
using Microsoft.Win32;
using Xunit;

namespace Intel.DSA.CommonCore.Tests
{
    public class SettingsTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "dsa-settings-" + Guid.NewGuid());
        private readonly SettingsSourceController _source = new SettingsSourceController();

        public SettingsTests()
        {
            Directory.CreateDirectory(_folder);
            // The invalid-language test reads this log file to find the warning.
            Global.Logging = new TraceSourceHelper(Path.Combine(_folder, "test.log"));
            Global.Registry = new RegistryController();
        }

        public void Dispose()
        {
            foreach (var name in new[] { SettingsReadController.SOURCE_ENVIRONMENT_SETTING_NAME, SettingsReadController.DATA_ENVIRONMENT_SETTING_NAME, SettingsReadController.LANGUAGE_SETTING_NAME })
            {
                Global.Registry.DeleteValue(RegistryHive.LocalMachine, CommonConstants.IDSA_SETTINGS_KEY, name);
            }
        }

        [Fact]
        public void SourceEnvironmentIsHonouredOnlyWithTheDataEnvironmentFlag()
        {
            _source.SaveIntSetting(SettingsReadController.SOURCE_ENVIRONMENT_SETTING_NAME, (int)SourceEnvironment.Dev);
            var settings = new SettingsReadController();

            // The stored Dev value is ignored while the data-environment flag is unset, so the
            // result is Production.
            Assert.Equal(SourceEnvironment.Production, settings.GetSourceEnvironment());

            _source.SaveFlagSetting(SettingsReadController.DATA_ENVIRONMENT_SETTING_NAME, true);
            // The same controller instance sees the new flag at once, so it reads the source on
            // each call rather than at construction.
            Assert.Equal(SourceEnvironment.Dev, settings.GetSourceEnvironment());

            _source.SaveFlagSetting(SettingsReadController.DATA_ENVIRONMENT_SETTING_NAME, false);
            Assert.False(settings.GetDataEnvironmentFlag());
            Assert.Equal(SourceEnvironment.Production, settings.GetSourceEnvironment());
        }

        [Fact]
        public void InvalidStoredLanguageFallsBackToSystemDefaultAndIsLogged()
        {
            // 7 is rejected as a LanguageSetting, so the reader falls back to SystemDefault and
            // logs the bad number.
            _source.SaveIntSetting(SettingsReadController.LANGUAGE_SETTING_NAME, 7);

            Assert.Equal(LanguageSetting.SystemDefault, new SettingsReadController().GetLanguageSetting());
            Assert.Contains("7 is not a valid LanguageSetting setting", File.ReadAllText(Path.Combine(_folder, "test.log")));

            var uiCulture = Thread.CurrentThread.CurrentUICulture;
            // The system default follows the thread's UI culture, which is restored in finally so
            // later code on this thread is unaffected.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("pt-BR");
            try
            {
                Assert.Equal(UserLanguage.PtBr, new SettingsReadController().GetSystemDefaultLanguage());
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = uiCulture;
            }
        }

        [Fact]
        public void DirectoryLayoutFollowsTheFallbackFlagAndTheDownloadsSetting()
        {
            var settings = new SettingsReadController();
            // With no settings written, the installs log directory is Logs/Local/Installs under
            // DefaultDsaDirectory.
            Assert.Equal(Path.Combine(SettingsReadController.DefaultDsaDirectory, "Logs", "Local", "Installs"), settings.GetDsaInstallsLogDirectory());

            _source.SaveStringSetting(SettingsReadController.DOWNLOADS_DIRECTORY_SETTING_NAME, _folder);
            _source.SaveFlagSetting(SettingsReadController.DSA_DIRECTORY_FALLBACK_SETTING_NAME, true);
            try
            {
                // The configured downloads path gets a Downloads subfolder appended, and the
                // fallback flag replaces the whole DSA directory with DsaDirectoryFallback.
                Assert.Equal(Path.Combine(_folder, "Downloads"), settings.GetDownloadsDirectory());
                Assert.Equal(SettingsReadController.DsaDirectoryFallback, settings.GetDsaDirectory());
            }
            finally
            {
                Global.Registry.DeleteValue(RegistryHive.LocalMachine, CommonConstants.IDSA_SETTINGS_KEY, SettingsReadController.DOWNLOADS_DIRECTORY_SETTING_NAME);
                _source.SaveFlagSetting(SettingsReadController.DSA_DIRECTORY_FALLBACK_SETTING_NAME, false);
            }
        }

        [Fact]
        public void SettingsFromFileReadsSettingsJson()
        {
            // LanguageSetting 2 is expected to read as De. DataEnvironment is stored as the string
            // "True" and still reads as a set flag.
            File.WriteAllText(Path.Combine(_folder, "settings.json"), "{ \"LanguageSetting\": 2, \"DownloadsDirectory\": \"/data\", \"AutoDownload\": true, \"DataEnvironment\": \"True\" }");
            var source = new SettingsFromFile();
            source.LoadSettings(_folder);
            var settings = new SettingsReadController { SettingsSourceController = source };

            Assert.Equal(LanguageSetting.De, settings.GetLanguageSetting());
            Assert.True(settings.GetAutoDownload());
            Assert.True(settings.GetDataEnvironmentFlag());
            // A downloads path from the file gets the same Downloads subfolder as one from the
            // registry.
            Assert.Equal(Path.Combine("/data", "Downloads"), settings.GetDownloadsDirectory());

            // Saving to the file source changes what the reader returns immediately.
            source.SaveFlagSetting(SettingsReadController.DATA_ENVIRONMENT_SETTING_NAME, false);
            Assert.False(settings.GetDataEnvironmentFlag());
        }
    }
}
