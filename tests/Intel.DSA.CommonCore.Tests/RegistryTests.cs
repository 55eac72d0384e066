/*
 * Exercises RegistryController and DcaHelper's consent check against the real LocalMachine hive.
 * Each test cleans up in finally: the first deletes its own GUID-named key, and the second
 * restores the ICIP Consent value or key to its earlier state.
 */
using System;
using Intel.DSA.CommonCore.Controllers.Computer;
using Intel.DSA.CommonCore.Helpers;
using Microsoft.Win32;
using Xunit;

namespace Intel.DSA.CommonCore.Tests
{
    public class RegistryTests
    {
        [Fact]
        public void DoesValueMatchComparesStringsAndDwords()
        {
            var registry = new RegistryController();
            // A GUID-named subkey cannot clash with existing data, and deleting it in finally
            // removes everything the test wrote.
            string key = @"SOFTWARE\DSATests\" + Guid.NewGuid();
            registry.CreateKeyIfNotExist(RegistryHive.LocalMachine, key);
            try
            {
                registry.SetStringValue(RegistryHive.LocalMachine, key, "Name", "value");
                registry.SetIntvalue(RegistryHive.LocalMachine, key, "Count", 3);

                Assert.True(registry.DoesValueMatch(RegistryHive.LocalMachine, key, "Name", RegistryValueKind.String, "value"));
                Assert.False(registry.DoesValueMatch(RegistryHive.LocalMachine, key, "Name", RegistryValueKind.String, "other"));
                Assert.True(registry.DoesValueMatch(RegistryHive.LocalMachine, key, "Count", RegistryValueKind.DWord, 3));
                // Matching also compares the value kind, so the DWORD 3 does not match the string
                // "3".
                Assert.False(registry.DoesValueMatch(RegistryHive.LocalMachine, key, "Count", RegistryValueKind.String, "3"));
                // Reading a DWORD as a string throws instead of converting it.
                Assert.Throws<InvalidCastException>(() => registry.GetStringValue(RegistryHive.LocalMachine, key, "Count"));

                registry.DeleteValue(RegistryHive.LocalMachine, key, "Name");
                Assert.False(registry.DoesValueExist(RegistryHive.LocalMachine, key, "Name", RegistryValueKind.String, out _));
            }
            finally
            {
                registry.DeleteKey(RegistryHive.LocalMachine, key);
            }
        }

        [Fact]
        public void DcaConsentIsReadFromTheIcipKey()
        {
            const string icip = @"SOFTWARE\Intel\SUR\ICIP";
            var registry = new RegistryController();
            // Both whether the key exists and any earlier Consent DWORD are recorded before
            // writing, because finally must tell three states apart.
            bool existed = registry.DoesKeyExist(RegistryHive.LocalMachine, icip);
            registry.DoesValueExist(RegistryHive.LocalMachine, icip, "Consent", RegistryValueKind.DWord, out object before);
            registry.CreateKeyIfNotExist(RegistryHive.LocalMachine, icip);
            try
            {
                registry.SetIntvalue(RegistryHive.LocalMachine, icip, "Consent", 1);
                Assert.True(DcaHelper.DcaOptedIn());

                registry.SetIntvalue(RegistryHive.LocalMachine, icip, "Consent", 0);
                Assert.False(DcaHelper.DcaOptedIn());
            }
            finally
            {
                // An earlier integer value is written back. If only the key existed, the value is
                // deleted; if the key did not exist, the whole key created here is removed.
                if (before is int consent)
                {
                    registry.SetIntvalue(RegistryHive.LocalMachine, icip, "Consent", consent);
                }
                else if (existed)
                {
                    registry.DeleteValue(RegistryHive.LocalMachine, icip, "Consent");
                }
                else
                {
                    registry.DeleteKey(RegistryHive.LocalMachine, icip);
                }
            }
        }
    }
}
