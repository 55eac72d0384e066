/*
 * Adds value deletion, key deletion and value comparison to the registry access of
 * BaseRegistryController, opening each hive through OpenBaseKey. DoesValueMatch first fetches the
 * stored value with DoesValueExist and then compares it in a way chosen by the value kind.
 */
using Intel.DSA.CommonCore.Interfaces;
using Intel.DSA.CommonCore.Models.Exceptions;
using Microsoft.Win32;
using System;

namespace Intel.DSA.CommonCore.Controllers.Computer
{
    public class RegistryController : BaseRegistryController, IRegistry
    {
        public void DeleteValue(RegistryHive hive, string subkey, string valueName)
        {
            var baseKey = OpenBaseKey(hive);
            // Opened writable because a value is removed; a missing subkey yields null, and the
            // null-conditional call makes that a no-op.
            using (var key = baseKey.OpenSubKey(subkey, true))
            {
                // Passing false means a missing value is ignored instead of raising an exception.
                key?.DeleteValue(valueName, false);
            }
        }

        public void DeleteKey(RegistryHive hive, string subkey)
        {
            var baseKey = OpenBaseKey(hive);
            // The one-argument RegistryKey.DeleteSubKey throws when the subkey does not exist or
            // still has child subkeys.
            baseKey.DeleteSubKey(subkey);
        }

        public bool DoesValueMatch(RegistryHive hive, string subkey, string valueName, RegistryValueKind valueKind,
            object value)
        {
            // see if it has the value
            if (!DoesValueExist(hive, subkey, valueName, valueKind, out var actualValue))
            {
                // key or value not found, return false
                return false;
            }

            // key and value were found, check the expected value against the actual value
            bool matches;
            switch (valueKind)
            {
                case RegistryValueKind.String:
                case RegistryValueKind.ExpandString:
                    // String == is ordinal and case-sensitive, so "ABC" and "abc" do not match.
                    matches = (value as string) == (actualValue as string);
                    break;
                case RegistryValueKind.DWord:
                    // Unboxing requires the caller to pass a boxed int for DWord (and a long for
                    // QWord); another boxed type throws InvalidCastException.
                    matches = ((int) value) == ((int) actualValue);
                    break;
                case RegistryValueKind.QWord:
                    matches = ((long) value) == ((long) actualValue);
                    break;
                case RegistryValueKind.MultiString:
                    string[] expectedValueArray = ((string[]) value);
                    string[] actualValueArray = ((string[]) actualValue);
                    // Order matters: {"a","b"} against {"a","c"} passes the length check, then
                    // fails at index 1 and returns false.
                    if (expectedValueArray.Length != actualValueArray.Length)
                    {
                        matches = false;
                    }
                    else
                    {
                        matches = true;
                        for (int i = 0; i < expectedValueArray.Length; i++)
                        {
                            if (expectedValueArray[i] != actualValueArray[i])
                            {
                                matches = false;
                                break;
                            }
                        }
                    }

                    break;
                case RegistryValueKind.Binary:
                // None-kind values are compared byte by byte, the same way as Binary.
                case RegistryValueKind.None:

                    byte[] expectedValueByteArray = ((byte[]) value);
                    byte[] actualValueByteArray = ((byte[]) actualValue);
                    if (expectedValueByteArray.Length != actualValueByteArray.Length)
                    {
                        matches = false;
                    }
                    else
                    {
                        matches = true;
                        for (int i = 0; i < expectedValueByteArray.Length; i++)
                        {
                            if (expectedValueByteArray[i] != actualValueByteArray[i])
                            {
                                matches = false;
                                break;
                            }
                        }
                    }

                    break;
                default:
                    // Kinds not listed above are rejected rather than reported as a non-match.
                    throw new UnsupportedRegistryValueKindException(valueKind.ToString());
            }
            return matches;
        }
    }
}
