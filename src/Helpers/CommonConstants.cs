using System;

namespace Intel.DSA.CommonCore.Helpers
{
    public static class CommonConstants
    {
        /// <summary>
        /// HKLM sub-key that holds the DSA settings
        /// </summary>
        public const string IDSA_SETTINGS_KEY = @"SOFTWARE\Intel\Driver and Support Assistant\Settings";

        /// <summary>
        /// Read on every access; a 32-bit process on 64-bit Windows gets the x86 folder.
        /// </summary>
        public static string ProgramFilesDir => Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
    }
}
