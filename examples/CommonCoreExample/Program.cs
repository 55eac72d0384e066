/*
 * Sets up file logging, registry access and an Event Log source through Global. It then writes
 * three settings (language, notification frequency and downloads directory) through
 * SettingsSourceController, reads them back through SettingsReadController, prints them and logs
 * them. The first argument picks the folder for both the log file and the downloads directory.
 * Without an argument, a CommonCoreExample folder under the temp directory is used.
 */
using System;
using System.IO;
using Intel.DSA.CommonCore;
using Intel.DSA.CommonCore.Controllers.Computer;
using Intel.DSA.CommonCore.Enums;
using Intel.DSA.CommonCore.Helpers;

namespace CommonCoreExample
{
    /// <summary>
    /// A caller's part: wires Global, stores a few settings in the registry and reads them back.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "CommonCoreExample");
            string logFile = Path.Combine(folder, "CommonCoreExample.log");

            // These are assigned before any controller is built or called, so the settings calls
            // below find logging and the registry already in place.
            Global.Logging = new TraceSourceHelper(logFile);
            Global.Registry = new RegistryController();
            Global.EventLogSource = "CommonCoreExample";

            var settingsSource = new SettingsSourceController();
            // The enum settings are written as their int values.
            settingsSource.SaveIntSetting(SettingsReadController.LANGUAGE_SETTING_NAME, (int)LanguageSetting.De);
            settingsSource.SaveIntSetting(SettingsReadController.NOTIFICATION_FREQUENCY_SETTING_NAME, (int)NotificationFrequencyEnum.Weekly);
            settingsSource.SaveStringSetting(SettingsReadController.DOWNLOADS_DIRECTORY_SETTING_NAME, folder);

            var settings = new SettingsReadController();
            Console.WriteLine($"Language: {settings.GetLanguageSetting()}");
            Console.WriteLine($"Notification frequency: {settings.GetNotificationFrequency()}");
            Console.WriteLine($"Downloads directory: {settings.GetDownloadsDirectory()}");
            settings.LogSettings(Global.Logging);
            Console.WriteLine($"Log: {logFile}");
        }
    }
}
