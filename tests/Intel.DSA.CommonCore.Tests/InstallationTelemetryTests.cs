/*
 * Tests the installation telemetry controller against the machine registry and a local HTTPS
 * server. They cover round trips of the telemetry details through the command line, storing and
 * regenerating the installation id under the LocalMachine software key, and sending events with
 * and without a user agent. Each test instance saves the existing InstallationId in its
 * constructor, and Dispose writes it back or deletes it. The nested endpoint class makes and
 * trusts a certificate, starts a server process and points http_proxy at it for the life of one
 * test.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Intel.DSA.CommonCore.Controllers.Computer;
using Intel.DSA.CommonCore.Controllers.Telemetry;
using Intel.DSA.CommonCore.Enums;
using Intel.DSA.CommonCore.Helpers;
using Intel.DSA.CommonCore.Models.Telemetry;
using Microsoft.Win32;
using Xunit;

namespace Intel.DSA.CommonCore.Tests
{
    public class InstallationTelemetryTests : IDisposable
    {
        private const string SoftwareKey = @"Software\Intel\Driver and Support Assistant";
        /// <summary>
        /// The GUID suffix gives each test instance its own folder for the log and the certificate
        /// files.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "dsa-install-telemetry-" + Guid.NewGuid());
        private readonly string _log;
        private readonly TraceSourceHelper _logging;
        private readonly RegistryController _registry = new RegistryController();
        /// <summary>
        /// Dispose writes this value back when it is a string and deletes the registry value in
        /// every other case.
        /// </summary>
        private readonly object _installationId;

        public InstallationTelemetryTests()
        {
            _log = Path.Combine(_folder, "telemetry.log");
            _logging = new TraceSourceHelper(_log);
            // The snapshot is taken before any test writes to the key. The returned bool is
            // ignored because the out value alone decides between restoring and deleting.
            _registry.DoesValueExist(RegistryHive.LocalMachine, SoftwareKey, "InstallationId", RegistryValueKind.String, out _installationId);
        }

        public void Dispose()
        {
            if (_installationId is string id)
            {
                _registry.SetStringValue(RegistryHive.LocalMachine, SoftwareKey, "InstallationId", id);
            }
            else
            {
                _registry.DeleteValue(RegistryHive.LocalMachine, SoftwareKey, "InstallationId");
            }
        }

        [Fact]
        public void DetailsRoundTripThroughTheCommandLine()
        {
            // The details are built first and their CommandLineArgs parsed back below; the leading
            // "/quiet" checks that parsing still finds the values when another switch comes first.
            var details = new InstallationTelemetryDetails(SourceEnvironment.Dev, TelemetryInvokedProgramName.ForceUpgrade, TelemetryRequestInitiator.UpdateService);

            var parsed = new InstallationTelemetryController(_logging).GetDetailsFromCommandLine("/quiet " + details.CommandLineArgs);

            Assert.Equal(SourceEnvironment.Dev, parsed.SourceEnvironment);
            Assert.Equal(TelemetryInvokedProgramName.ForceUpgrade, parsed.InvokedProgramName);
            Assert.Equal(TelemetryRequestInitiator.UpdateService, parsed.RequestInitiator);
            // A name that only begins like the expected key must not count as an initiator, so the
            // parsed value stays null.
            Assert.Null(new InstallationTelemetryController(_logging).GetDetailsFromArgs(new[] { "DsaRequestInitiatorX=Web" }).RequestInitiator);
        }

        [Fact]
        public void InstallationIdIsGeneratedStoredAndReplacedWhenInvalid()
        {
            var controller = new InstallationTelemetryController(_logging);
            // Removing the value first means the set and get pair is checked starting from an
            // empty state.
            _registry.DeleteValue(RegistryHive.LocalMachine, SoftwareKey, "InstallationId");
            string first = Guid.NewGuid().ToString("D");
            Assert.True(controller.SetInstallationId(first));
            Assert.Equal(first, controller.GetInstallationId());
            _registry.CreateKeyIfNotExist(RegistryHive.LocalMachine, SoftwareKey);
            // A stored string that is not a GUID is expected to be replaced by a new D-format
            // GUID, which is also written back to the registry.
            _registry.SetStringValue(RegistryHive.LocalMachine, SoftwareKey, "InstallationId", "not-a-guid");

            string generated = controller.GetOrGenerateInstallationId();

            Assert.True(Guid.TryParseExact(generated, "D", out _));
            Assert.Equal(generated, controller.GetInstallationId());
            // A second call must return the stored id rather than generate another one.
            Assert.Equal(generated, controller.GetOrGenerateInstallationId());
            string chosen = Guid.NewGuid().ToString("D");
            Assert.True(controller.SetInstallationId(chosen));
            // Reading the registry directly confirms the value was written there and not only held
            // by the controller.
            Assert.Equal(chosen, _registry.GetStringValue(RegistryHive.LocalMachine, SoftwareKey, "InstallationId"));
        }

        [Fact]
        public void EventsReachTheEndpointWithTheUserAgentAndNotWithoutOne()
        {
            using (var endpoint = new TelemetryEndpoint(_folder))
            {
                var withoutAgent = new InstallationTelemetryController(_logging);
                // Wait blocks until the asynchronous call finishes so the log can be read. The
                // Assert.Single below shows that this call, made without a user agent, sent no
                // request.
                withoutAgent.RecordEvent(TelemetryResource.Install, TelemetryAction.Success, SourceEnvironment.Production).Wait();
                Assert.Contains("User agent not set for https://dsadata.example/v2/Install/Success", File.ReadAllText(_log));

                var controller = new InstallationTelemetryController(_logging);
                string id = Guid.NewGuid().ToString("D");
                controller.SetUserAgent(InstallationTelemetryController.CreateUserAgent(TelemetryProgramName.DSAInstaller, "24.1.0", id, TelemetryInvokedProgramName.Installer, TelemetryRequestInitiator.User));
                controller.RecordEvent(TelemetryResource.Install, TelemetryAction.Error, SourceEnvironment.Qa, "24.1.0", "1603", "msi").Wait();

                string request = Assert.Single(endpoint.Requests());
                // Each record is the host, the request line and the user agent joined by tabs. The
                // QA environment selects the host, and the three trailing arguments become path
                // segments.
                Assert.Equal($"dsadata-qa.example\tGET /v2/Install/Error/24.1.0/1603/msi HTTP/1.1\tDSAInstaller/24.1.0 (Installer/User//{id})", request);
            }
        }

        /// <summary>
        /// Runs the telemetry-endpoint stand-in on 127.0.0.1 with a certificate made here and trusted for this user, as the proxy.
        /// </summary>
        private sealed class TelemetryEndpoint : IDisposable
        {
            /// <summary>
            /// Directory holding the user's certificate files; it is listed before and after
            /// cert-sync.
            /// </summary>
            private static readonly string TrustStore = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".config", ".mono");
            private readonly Process _server;
            private readonly string _records;
            private readonly string[] _trustedBefore;
            /// <summary>
            /// Saved at construction so Dispose can restore the earlier proxy value, which removes
            /// the variable again if it was unset.
            /// </summary>
            private readonly string _proxyBefore = Environment.GetEnvironmentVariable("http_proxy");

            public TelemetryEndpoint(string folder)
            {
                Directory.CreateDirectory(folder);
                _records = Path.Combine(folder, "requests.txt");
                _trustedBefore = TrustedFiles();
                // A self-signed certificate whose alternative names cover each environment's host,
                // so requests for any source environment match it.
                Run("openssl", "req -x509 -newkey rsa:2048 -nodes -keyout key.pem -out cert.pem -days 2 -subj /CN=dsadata.example -addext subjectAltName=DNS:dsadata.example,DNS:dsadata-dev.example,DNS:dsadata-qa.example,DNS:dsadata-preprod.example", folder);
                // Repackages the key and certificate as the PFX given to the server, with an empty
                // password and the SHA1/3DES options listed.
                Run("openssl", "pkcs12 -export -out cert.pfx -inkey key.pem -in cert.pem -passout pass: -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1", folder);
                Run("cert-sync", "--quiet --user cert.pem", folder);
                string server = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TelemetryServer.exe");
                _server = Process.Start(new ProcessStartInfo("mono", $"\"{server}\" cert.pfx \"{_records}\"") { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardOutput = true });
                // ReadLine blocks until the server prints its first line, which is taken as the
                // port. The constructor therefore returns only once the proxy address is known.
                Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + _server.StandardOutput.ReadLine());
            }

            public string[] Requests() => File.Exists(_records) ? File.ReadAllLines(_records) : new string[0];

            public void Dispose()
            {
                Environment.SetEnvironmentVariable("http_proxy", _proxyBefore);
                _server.Kill();
                // Comparing against the earlier listing deletes only the files added during this
                // instance and leaves certificates the user already had.
                foreach (string added in TrustedFiles().Except(_trustedBefore))
                {
                    File.Delete(added);
                }
            }

            private static string[] TrustedFiles() => Directory.Exists(TrustStore) ? Directory.GetFiles(TrustStore, "*", SearchOption.AllDirectories) : new string[0];

            /// <summary>
            /// Standard error is drained before WaitForExit so a chatty tool cannot stall on a full
            /// pipe. A nonzero exit code fails the test during setup.
            /// </summary>
            private static void Run(string program, string arguments, string folder)
            {
                using (var process = Process.Start(new ProcessStartInfo(program, arguments) { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardError = true }))
                {
                    process.StandardError.ReadToEnd();
                    process.WaitForExit();
                    Assert.Equal(0, process.ExitCode);
                }
            }
        }
    }
}
