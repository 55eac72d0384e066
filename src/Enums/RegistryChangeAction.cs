/*
 * Kinds of registry edit, acting on keys and values, numbered 0 to 3 in declaration order.
 */
namespace Intel.DSA.CommonCore.Enums;

public enum RegistryChangeAction
{
    AddKey,
    DeleteKey,
    SetValue,
    DeleteValue,
}
