/*
 * Tests SelfUpdateController's up-to-date check, installer address building and process-tree
 * lookups. The constructor sets the static Global logging and registry before any controller runs.
 * Tests swap the static Common.BuildKind for a FixedBuildKind, so prod and dev rules can be
 * checked on any machine, and Dispose puts the saved one back.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Intel.DSA.CommonCore.Controllers.Computer;
using Intel.DSA.CommonCore.Controllers.SelfUpdate;
using Intel.DSA.CommonCore.Enums;
using Intel.DSA.CommonCore.Helpers;
using Intel.DSA.CommonCore.Interfaces;
using Microsoft.Win32;
using Xunit;

namespace Intel.DSA.CommonCore.Tests
{
    public class SelfUpdateTests : IDisposable
    {
        /// <summary>
        /// Saved so Dispose can restore the process-wide build kind that later tests see.
        /// </summary>
        private readonly IBuildKind _buildKind = Common.BuildKind;

        public SelfUpdateTests()
        {
            Global.Logging = new TraceSourceHelper(Path.Combine(Path.GetTempPath(), "dsa-selfupdate-" + Guid.NewGuid(), "selfupdate.log"));
            Global.Registry = new RegistryController();
        }

        public void Dispose()
        {
            Common.BuildKind = _buildKind;
        }

        [Fact]
        public void ProdBuildsAcceptNewerRunningVersionsAndDevBuildsOnlyNewerBuildNumbers()
        {
            var settings = new SettingsReadController();
            Version server = new Version(23, 4, 39, 9);

            Common.BuildKind = new FixedBuildKind(prod: true);
            Assert.True(SelfUpdateController.IsUpToDate(server, new Version(23, 4, 39, 9), settings));
            Assert.False(SelfUpdateController.IsUpToDate(server, new Version(23, 4, 38, 9), settings));
            Assert.True(SelfUpdateController.IsUpToDate(server, new Version(23, 4, 39, 10), settings));

            Common.BuildKind = new FixedBuildKind(prod: false);
            // For dev builds the asserted cases pass only on a newer build field: 39.10 is not up
            // to date, 40.0 is, and 22.9 is not.
            Assert.False(SelfUpdateController.IsUpToDate(server, new Version(23, 4, 39, 10), settings));
            Assert.True(SelfUpdateController.IsUpToDate(server, new Version(23, 4, 40, 0), settings));
            Assert.False(SelfUpdateController.IsUpToDate(server, new Version(22, 9, 0, 0), settings));
        }

        [Fact]
        public void DisableAutoSelfUpdateCountsOnlyInTheDataEnvironment()
        {
            var source = new SettingsSourceController();
            Common.BuildKind = new FixedBuildKind(prod: true);
            source.SaveBoolSetting(SettingsReadController.DISABLE_AUTO_SELF_UPDATE_SETTING_NAME, true);
            try
            {
                // With auto self-update disabled but no data-environment flag, a newer server
                // version (2.0 against 1.0) still reports not up to date. Setting the flag makes
                // it report up to date.
                Assert.False(SelfUpdateController.IsUpToDate(new Version(2, 0), new Version(1, 0), new SettingsReadController()));

                source.SaveFlagSetting(SettingsReadController.DATA_ENVIRONMENT_SETTING_NAME, true);
                Assert.True(SelfUpdateController.IsUpToDate(new Version(2, 0), new Version(1, 0), new SettingsReadController()));
            }
            finally
            {
                // Both settings live in the machine registry, so they are reset even when an
                // assertion fails.
                source.SaveFlagSetting(SettingsReadController.DATA_ENVIRONMENT_SETTING_NAME, false);
                Global.Registry.DeleteValue(RegistryHive.LocalMachine, CommonConstants.IDSA_SETTINGS_KEY, SettingsReadController.DISABLE_AUTO_SELF_UPDATE_SETTING_NAME);
            }
        }

        [Fact]
        public void InstallerUriFollowsTheSourceEnvironment()
        {
            // Production uses the version as the last path segment. Other environments change the
            // host and accept any string such as "latest", and Staging maps to the preprod host.
            Assert.Equal("https://dsacloud.example/installer/23.4.39.9", SelfUpdateController.GetInstallerUri(SourceEnvironment.Production, new Version(23, 4, 39, 9)).ToString());
            Assert.Equal("https://dsacloud-dev.example/installer/latest", SelfUpdateController.GetInstallerUri(SourceEnvironment.Dev, "latest").ToString());
            Assert.Equal("https://dsacloud-preprod.example/installer/latest", SelfUpdateController.GetInstallerUri(SourceEnvironment.Staging, "latest").ToString());
        }

        [Fact]
        public void ChildAndParentProcessesAreFoundThroughWmi()
        {
            int self = Process.GetCurrentProcess().Id;
            // A sleep child of this process gives a known parent and child pair; Kill in finally
            // ends it early.
            using (var child = Process.Start(new ProcessStartInfo("sleep", "10") { UseShellExecute = false }))
            {
                try
                {
                    Assert.Contains(SelfUpdateController.GetChildProcesses(self), p => p.Id == child.Id);
                    Assert.Equal(self, SelfUpdateController.GetParentProcessId(child.Id));
                }
                finally
                {
                    child.Kill();
                }
            }
        }

        /// <summary>
        /// Gives a fixed answer to the build-kind checks, with prod and dev always opposite and
        /// beta always false.
        /// </summary>
        private class FixedBuildKind : IBuildKind
        {
            private readonly bool _prod;

            public FixedBuildKind(bool prod)
            {
                _prod = prod;
            }

            public bool IsProdBuild() => _prod;

            public bool IsDevBuild() => !_prod;

            public bool IsBetaBuild() => false;
        }
    }
}
