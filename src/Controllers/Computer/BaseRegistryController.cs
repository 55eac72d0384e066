/*
 * Reads and writes Windows registry values and keys, choosing the 64-bit registry view on a 64-bit
 * OS and the 32-bit view otherwise. Most hive-based methods go through OpenBaseKey, which caches
 * one base key per hive in a static dictionary shared by all instances, then open a subkey in a
 * using block so only the subkey is disposed. The typed readers return null when the key or value
 * is missing and throw InvalidCastException when the stored kind differs from the one asked for,
 * while the Does... checks swallow errors and return false. GetRegistryKey instead opens fresh
 * base keys for both views and returns the first view in which the subkey exists.
 */
using System;
using System.Collections.Generic;
using Intel.DSA.CommonCore.Interfaces;
using Intel.DSA.CommonCore.Models.Exceptions;
using Microsoft.Win32;

namespace Intel.DSA.CommonCore.Controllers.Computer
{
    /// <summary>
    /// Holds no instance state, so separate instances share the same cached base keys.
    /// </summary>
    public class BaseRegistryController : IBaseRegistry
    {

        public const string DOT_NET_FRAMEWORK_VERSIONS_SUBKEY = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\";
        public const string INTERNET_BROWSERS_SUBKEY = @"SOFTWARE\Clients\StartMenuInternet\";
        public const string INTERNET_EXPLORE_VERSION_SUBKEY = @"SOFTWARE\Microsoft\Internet Explorer";

        /// <summary>
        /// Filled lazily by OpenBaseKey and never cleared here, so entries stay open for the life
        /// of the process; a caller that receives one must not dispose it, or every later call for
        /// that hive would use a disposed key.
        /// </summary>
        private static readonly Dictionary<RegistryHive, RegistryKey> _baseKeys = new Dictionary<RegistryHive, RegistryKey>();

        // The key is assumed to exist.
        public void SetValue(RegistryHive hive, string key, string name, RegistryValueKind valueKind, object value)
        {
            RegistryKey baseKey = OpenBaseKey(hive);
            using (RegistryKey keyWrite = baseKey.OpenSubKey(key, true))
            {
                // A missing key gives null rather than an exception, and it is turned into
                // OpenSubKeyFailedException whose message names hive and path, e.g.
                // LocalMachine\SOFTWARE\Foo.
                if (keyWrite == null)
                {
                    throw new OpenSubKeyFailedException(string.Format("{0}\\{1}", hive, key));
                }

                // The value object must match the given kind, e.g. an int for DWord, or
                // RegistryKey.SetValue throws.
                keyWrite.SetValue(name, value, valueKind);
            }
        }

        // Sets a REG_SZ string. The key is assumed to exist.
        public void SetStringValue(RegistryHive hive, string subkey, string valueName, string valueData)
        {
            SetValue(hive, subkey, valueName, RegistryValueKind.String, valueData);
        }

        // Sets a REG_DWORD. The key is assumed to exist.
        public void SetIntvalue(RegistryHive hive, string subkey, string valueName, int valueData)
        {
            SetValue(hive, subkey, valueName, RegistryValueKind.DWord, valueData);
        }

        public string GetStringValue(RegistryHive hive, string subkey, string valueName)
        {
            RegistryKey baseKey = OpenBaseKey(hive);
            using (RegistryKey key = baseKey.OpenSubKey(subkey))
            {
                // The null-conditional read covers both a missing subkey and a missing value,
                // returning null before GetValueKind, which would throw on a missing value.
                object value = key?.GetValue(valueName);
                if (value == null) return null;

                var valueKind = key.GetValueKind(valueName);
                // Only REG_SZ passes; REG_EXPAND_SZ or REG_MULTI_SZ data throws even though
                // GetValue returned something.
                if (valueKind != RegistryValueKind.String)
                {
                    throw new InvalidCastException($"{key}\\{valueName} is {valueKind} not REG_SZ");
                }

                return value as string;
            }
        }

        /// <summary>
        /// Same check as the hive overload, but on a key the caller opened and owns; the key must
        /// not be null, since it is dereferenced directly.
        /// </summary>
        public string GetStringValue(RegistryKey key, string valueName)
        {
            object value = key.GetValue(valueName);
            if (value == null) return null;
            var valueKind = key.GetValueKind(valueName);
            if (valueKind != RegistryValueKind.String)
            {
                throw new InvalidCastException($"{key}\\{valueName} is {valueKind} not REG_SZ");
            }

            return value as string;
        }

        // Returns a string array that contains the strings located in the value field of the key
        // represented by the current RegistryKey instance. If the value does not exist in the key,
        // returns null. Only applicable for RegistryValueKind MultiString.
        public string[] GetMultiStringValue(RegistryKey key, string valueName)
        {
            object value = key.GetValue(valueName);
            if (value == null) return null;
            var valueKind = key.GetValueKind(valueName);
            if (valueKind != RegistryValueKind.MultiString)
            {
                throw new InvalidCastException($"ValueKind is {valueKind} not REG_MULTI_SZ for: {key}\\{valueName}");
            }

            return value as string[];
        }

        /// <summary>
        /// Opens the subkey only in the view chosen by OpenBaseKey, with no fallback to the other
        /// view unlike GetRegistryKey; returns null when absent, and the caller must dispose the
        /// returned key.
        /// </summary>
        public RegistryKey GetRegistryKeyNo32BitOn64Bit(RegistryHive hive, string subkey)
        {
            RegistryKey baseKey = OpenBaseKey(hive);
            return baseKey.OpenSubKey(subkey);
        }

        /// <summary>
        /// Tries the 64-bit view first (unless force32Bit is set or the OS is 32-bit) and then the
        /// 32-bit view, so a key present only in the 32-bit view is found on the second pass; null
        /// means neither view has it, and the caller owns the returned key.
        /// </summary>
        public RegistryKey GetRegistryKey(RegistryHive hive, string key, bool force32Bit = false, bool writeAccess = false)
        {
            // These base keys are opened on each call and are not taken from the cache.
            List<RegistryKey> baseKeys = OpenBaseKeyList(hive, force32Bit);
            foreach (RegistryKey regKey in baseKeys)
            {
                RegistryKey keyRead = regKey.OpenSubKey(key, writeAccess);
                if (keyRead != null)
                {
                    return keyRead;
                }
            }

            return null;
        }

        public RegistryKey OpenBaseKey(RegistryHive hive)
        {
            // A cache hit returns the same instance to every caller.
            if (_baseKeys.ContainsKey(hive)) return _baseKeys[hive];

            RegistryKey k = Environment.Is64BitOperatingSystem ? RegistryKey.OpenBaseKey(hive, RegistryView.Registry64) : RegistryKey.OpenBaseKey(hive, RegistryView.Registry32);
            _baseKeys.Add(hive, k);

            return k;
        }

        public bool DoesValueExist(RegistryHive hive, string subkey, string valueName, RegistryValueKind valueKind, out object value)
        {
            // Reset first so it is null on the early false returns; it stays set when the value
            // exists but its kind differs, so callers can still read it.
            value = null;
            try
            {
                RegistryKey baseKey = OpenBaseKey(hive);
                using (RegistryKey key = baseKey.OpenSubKey(subkey))
                {
                    value = key?.GetValue(valueName);
                    if (value == null) return false;

                    var t = key.GetValueKind(valueName);
                    return t == valueKind;
                }
            }
            catch { }

            // Any exception, e.g. from lacking read permission, ends here as false.
            return false;
        }

        public bool DoesKeyExist(RegistryHive hive, string key)
        {
            bool retValue = false;
            try
            {
                RegistryKey baseKey = OpenBaseKey(hive);

                using (RegistryKey subKey = baseKey.OpenSubKey(key))
                {
                    // A null subkey means the key is absent.
                    retValue = subKey != null;
                }
            }
            catch { }
            return retValue;
        }

        /// <summary>
        /// Reads a REG_DWORD value from the given key.
        /// </summary>
        /// <param name="key">Registry key to read from</param>
        /// <param name="valueName">Value name</param>
        /// <returns>Null if valueName does not exist; Otherwise, value stored in valueName and returned as integer</returns>
        public int? GetIntValue(RegistryKey key, string valueName)
        {
            object value = key.GetValue(valueName);
            if (value == null) return null;
            var valueKind = key.GetValueKind(valueName);
            // Only REG_DWORD is accepted; a REG_QWORD throws rather than being narrowed.
            if (valueKind != RegistryValueKind.DWord)
            {
                throw new InvalidCastException($"{key}\\{valueName} is {valueKind} not REG_DWORD");
            }

            // GetValue returns a boxed int for a DWORD, which this unboxes.
            return value as int?;
        }

        public int? GetIntValue(RegistryHive hive, string subkey, string valueName)
        {
            RegistryKey baseKey = OpenBaseKey(hive);
            using (RegistryKey key = baseKey.OpenSubKey(subkey))
            {
                // A missing subkey returns null here instead of reaching the key-based overload,
                // which would throw on a null key.
                if (key == null) return null;

                return GetIntValue(key, valueName);
            }
        }

        public void CreateKeyIfNotExist(RegistryHive hive, string registrySubKey)
        {

            // Opens its own base key with the same view choice as OpenBaseKey rather than using
            // the cache, so disposing it here leaves the cached entry intact.
            using (RegistryKey localMachine = RegistryKey.OpenBaseKey(hive, Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32))
            {
                using RegistryKey existingKey = localMachine.OpenSubKey(registrySubKey);
                if (existingKey == null)
                {
                    // CreateSubKey also creates missing intermediate keys; the returned key is
                    // disposed at once since only its existence matters.
                    localMachine.CreateSubKey(registrySubKey)?.Dispose();
                }
            };
        }

        /// <summary>
        /// Returns base keys in the search order GetRegistryKey uses: 64-bit first when allowed,
        /// 32-bit always last, so on a 32-bit OS the list holds only the 32-bit entry.
        /// </summary>
        private static List<RegistryKey> OpenBaseKeyList(RegistryHive hive, bool force32Bit = false)
        {
            List<RegistryKey> retKeys = new List<RegistryKey>();

            RegistryKey x64key;
            if (Environment.Is64BitOperatingSystem && !force32Bit)
            {
                x64key = RegistryKey.OpenBaseKey(hive, RegistryView.Registry64);
                retKeys.Add(x64key);
            }

            RegistryKey x32key = RegistryKey.OpenBaseKey(hive, RegistryView.Registry32);
            retKeys.Add(x32key);

            return retKeys;
        }
    }
}
