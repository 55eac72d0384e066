/*
 * xUnit tests of installing a download. They cover checking hash and size before an installer
 * starts, extracting a zip and running its setup.exe, finding the INF for a hardware id, and
 * checking download URLs against the source environment. Each test gets a GUID-named temp folder
 * with a Downloads subfolder, and the constructor points the downloads directory setting at that
 * folder. Dispose deletes that setting's value from the LocalMachine settings key after each test.
 * The private Detail helper describes a file by its real name, size and hash, so a detail passes
 * the checks unless a test alters it.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using Intel.DSA.CommonCore.Controllers.Computer;
using Intel.DSA.CommonCore.Controllers.Network;
using Intel.DSA.CommonCore.Enums;
using Intel.DSA.CommonCore.Helpers;
using Intel.DSA.CommonCore.Models.Telemetry;
using Intel.DSA.CommonCore.WcfModels;
using Microsoft.CSharp;
using Microsoft.Win32;
using Xunit;

namespace Intel.DSA.CommonCore.Tests
{
    public class InstallTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "dsa-install-" + Guid.NewGuid());
        private readonly string _downloads;
        private readonly TraceSourceHelper _logging;
        private readonly RecordingTelemetry _telemetry = new RecordingTelemetry();

        public InstallTests()
        {
            _downloads = Path.Combine(_folder, "Downloads");
            Directory.CreateDirectory(_downloads);
            _logging = new TraceSourceHelper(Path.Combine(_folder, "install.log"));
            // The global logging and registry are set for each test, since xUnit builds a new
            // instance per test.
            Global.Logging = _logging;
            Global.Registry = new RegistryController();
            // The setting names _folder, not _downloads; the tests put their files in its
            // Downloads subfolder.
            new SettingsSourceController().SaveStringSetting(SettingsReadController.DOWNLOADS_DIRECTORY_SETTING_NAME, _folder);
        }

        public void Dispose()
        {
            Global.Registry.DeleteValue(RegistryHive.LocalMachine, CommonConstants.IDSA_SETTINGS_KEY, SettingsReadController.DOWNLOADS_DIRECTORY_SETTING_NAME);
        }

        [Fact]
        public void ZipWithSetupExeIsVerifiedExtractedAndStarted()
        {
            string staging = Path.Combine(_folder, "staging");
            Directory.CreateDirectory(staging);
            // Compiles a tiny setup.exe that writes its arguments, joined by spaces, to the file
            // named by the first one, which shows whether and how Install started it.
            var results = new CSharpCodeProvider().CompileAssemblyFromSource(
                new CompilerParameters { GenerateExecutable = true, OutputAssembly = Path.Combine(staging, "setup.exe") },
                "class Setup { static void Main(string[] args) { System.IO.File.WriteAllText(args[0], string.Join(\" \", args)); } }");
            Assert.False(results.Errors.HasErrors);
            string zip = Path.Combine(_downloads, "driver.zip");
            ZipFile.CreateFromDirectory(staging, zip);
            string marker = Path.Combine(_folder, "installed.txt");

            // The quotes keep the marker path one argument even if it contains spaces; Start is
            // expected to return a process id, not -1.
            int processId = new Install(_logging, _telemetry).Start(7, Detail(zip, "\"" + marker + "\" /quiet"));

            Assert.NotEqual(-1, processId);
            WaitFor(marker);
            // Argument parsing consumes the quotes, so the file holds the bare path, a space and
            // /quiet.
            Assert.Equal(marker + " /quiet", File.ReadAllText(marker));
            // The zip is expected to be extracted into a folder named after it without the
            // extension.
            Assert.True(File.Exists(Path.Combine(_downloads, "driver", "setup.exe")));
            Assert.Empty(_telemetry.Exceptions);
        }

        [Fact]
        public void WrongHashOrSizeIsRefusedAndReported()
        {
            string msi = Path.Combine(_downloads, "tool.msi");
            File.WriteAllText(msi, "not really an msi");
            var install = new Install(_logging, _telemetry);

            var wrongHash = Detail(msi, null);
            // Each call builds a fresh valid detail and changes one field, so each failure has a
            // single cause.
            wrongHash.FileHashSha1 = new string('0', 40);
            Assert.Equal(-1, install.Start(8, wrongHash));
            Assert.IsType<HashIncorrectException>(Assert.Single(_telemetry.Exceptions));

            var wrongSize = Detail(msi, null);
            wrongSize.FileSize++;
            Assert.Equal(-1, install.Start(8, wrongSize));
            // Both calls report into the same telemetry, so the size failure is the second entry.
            Assert.IsType<FileSizeIncorrectException>(_telemetry.Exceptions[1]);
        }

        [Fact]
        public void FindInfInDirectoryPicksTheInfOfTheHardwareId()
        {
            File.WriteAllText(Path.Combine(_folder, "audio.inf"), "[Models]\n%Codec% = Install, HDAUDIO\\FUNC_01&VEN_8086&DEV_2812\n");
            File.WriteAllText(Path.Combine(_folder, "network.inf"), "[Models]\n%Nic% = Install, PCI\\VEN_8086&DEV_15F3\n");
            var helper = new InstallationHelper(_logging);

            // The longer audio id, with SUBSYS and REV, is expected to find the INF that lists
            // only its prefix; an id listed in no INF gives null.
            Assert.Equal(Path.Combine(_folder, "network.inf"), helper.FindInfInDirectory(_folder, @"PCI\VEN_8086&DEV_15F3"));
            Assert.Equal(Path.Combine(_folder, "audio.inf"), helper.FindInfInDirectory(_folder, @"HDAUDIO\FUNC_01&VEN_8086&DEV_2812&SUBSYS_80860101&REV_1000"));
            Assert.Null(helper.FindInfInDirectory(_folder, @"PCI\VEN_10DE&DEV_2204"));
        }

        [Fact]
        public void VerifyDownloadUrlAcceptsOnlyTheHostsOfTheEnvironment()
        {
            // Production is expected to accept its download host and reject the other host, which
            // Qa accepts; Qa still rejects plain http.
            Assert.True(SecurityController.VerifyDownloadUrl("https://downloads.vendor.example/a.exe", SourceEnvironment.Production));
            Assert.False(SecurityController.VerifyDownloadUrl("https://d1abc.cloudfront.net/a.exe", SourceEnvironment.Production));
            Assert.True(SecurityController.VerifyDownloadUrl("https://d1abc.cloudfront.net/a.exe", SourceEnvironment.Qa));
            Assert.False(SecurityController.VerifyDownloadUrl("http://downloads.vendor.example/a.exe", SourceEnvironment.Qa));
        }

        private static InstallDetail Detail(string path, string installOptions)
        {
            return new InstallDetail
            {
                FileName = Path.GetFileName(path),
                FileSize = new FileInfo(path).Length,
                FileHashSha1 = SecurityController.CalculateDownloadCenterFileHash(path),
                InstallOptions = installOptions,
            };
        }

        private static void WaitFor(string path)
        {
            var watch = Stopwatch.StartNew();
            // Polls every 100 ms for up to 30 seconds, then returns without failing, so a missing
            // file shows up in the ReadAllText that follows.
            while (!File.Exists(path) && watch.Elapsed < TimeSpan.FromSeconds(30))
            {
                System.Threading.Thread.Sleep(100);
            }
        }
    }
}
