/*
 * Registry access that extends IBaseRegistry with deleting a value or a key under a hive. It also
 * checks whether a stored value matches a given kind and value.
 */
using Microsoft.Win32;

namespace Intel.DSA.CommonCore.Interfaces
{
    public interface IRegistry : IBaseRegistry
    {
        void DeleteValue(RegistryHive hive, string subkey, string valueName);
        void DeleteKey(RegistryHive hive, string subkey);
        bool DoesValueMatch(RegistryHive hive, string subkey, string valueName, RegistryValueKind valueKind, object value);
    }
}
