/*
 * Holds one registry change as plain settable data: the action to take, the hive, key and value
 * name, and the value with its registry kind.
 */
using Intel.DSA.CommonCore.Enums;
using Microsoft.Win32;

// ReSharper disable InconsistentNaming

namespace Intel.DSA.CommonCore.Rules.Models;

public class RegistryChange
{
    public RegistryChangeAction Action { get; set; }

    public RegistryHive Hive { get; set; }

    public string Key { get; set; }

    public string Name { get; set; }

    public RegistryValueKind ValueKind { get; set; }

    public object Value { get; set; }
}
