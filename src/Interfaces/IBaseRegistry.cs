/*
 * Reads, writes and opens keys and values of the Windows registry by hive and subkey path, so
 * callers work with the registry through an interface.
 */
using Microsoft.Win32;

namespace Intel.DSA.CommonCore.Interfaces
{
    public interface IBaseRegistry
    {
        void SetValue(RegistryHive hive, string key, string name, RegistryValueKind valueKind, object value);
        void SetStringValue(RegistryHive hive, string subkey, string valueName, string valueData);
        void SetIntvalue(RegistryHive hive, string subkey, string valueName, int valueData);
        string GetStringValue(RegistryHive hive, string subkey, string valueName);
        string GetStringValue(RegistryKey key, string valueName);
        string[] GetMultiStringValue(RegistryKey key, string valueName);
        RegistryKey GetRegistryKeyNo32BitOn64Bit(RegistryHive hive, string subkey);
        RegistryKey GetRegistryKey(RegistryHive hive, string key, bool force32Bit = false, bool writeAccess = false);
        RegistryKey OpenBaseKey(RegistryHive hive);
        /// <summary>
        /// Reports existence through the return value and hands the found value back through the
        /// out parameter.
        /// </summary>
        bool DoesValueExist(RegistryHive hive, string subkey, string valueName, RegistryValueKind valueKind, out object value);
        bool DoesKeyExist(RegistryHive hive, string key);
        /// <summary>
        /// The nullable result leaves room to report a missing value separately from zero.
        /// </summary>
        int? GetIntValue(RegistryKey key, string valueName);
        int? GetIntValue(RegistryHive hive, string subkey, string valueName);
        void CreateKeyIfNotExist(RegistryHive hive, string registrySubKey);
    }
}
