/*
 * Finds an executable from the open command registered for a COM class in HKEY_CLASSES_ROOT, and
 * reads a consent flag under HKEY_LOCAL_MACHINE. Both reads pick the registry view from the OS
 * bitness, so a 32-bit process on a 64-bit system reads the 64-bit view. Each read logs any
 * exception and returns null or false instead. IsDcaAvailable builds on the path lookup and
 * returns true only when that path names an existing file.
 */
using Microsoft.Win32;
using System;
using System.IO;

namespace Intel.DSA.CommonCore.Helpers
{
    public class DcaHelper
    {
        public static bool IsDcaAvailable()
        {
            string p = DcaExecutablePath();
            if (string.IsNullOrWhiteSpace(p)) return false;
            // The command string is checked exactly as stored, with no quotes or arguments
            // removed.
            return File.Exists(p);
        }

        public static string DcaExecutablePath()
        {
            string path = null;
            try
            {
                RegistryView view = Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32;
                using (RegistryKey hive = RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, view))
                using (RegistryKey subkey = hive.OpenSubKey(@"CLSID\{FF0BBA15-4D9C-4C29-BBD9-1B8F3C65B85E}\Shell\Open\Command"))
                {
                    if (subkey != null)
                    {
                        // Passing null reads the key's default value; if that value is absent the
                        // path stays null.
                        path = subkey.GetValue(null)?.ToString();
                    }
                }
            }
            catch (Exception ex) { Global.Logging.TraceError(ex, typeof(DcaHelper),nameof(DcaExecutablePath)); }
            return path;
        }

        public static bool DcaOptedIn()
        {
            try
            {
                RegistryView view = Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32;
                using (RegistryKey hive = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
                using (RegistryKey subkey = hive.OpenSubKey(@"SOFTWARE\Intel\SUR\ICIP"))
                {
                    // Only a value stored as a DWORD, which arrives boxed as int, matches; a
                    // string "1" fails the pattern and gives false.
                    if (subkey != null && subkey.GetValue("Consent") is int i)
                    {
                        return i == 1;
                    }
                }
            }
            catch (Exception ex) { Global.Logging.TraceError(ex, typeof(DcaHelper), nameof(DcaOptedIn)); }
            // Reached when the key is missing, the value is not an int, or reading threw.
            return false;
        }
    }
}
