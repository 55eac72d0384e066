using Intel.DSA.CommonCore.Controllers.Computer;
using Intel.DSA.CommonCore.Controllers.Network;
using Intel.DSA.CommonCore.Enums;
using Intel.DSA.CommonCore.Helpers;
using Intel.DSA.CommonCore.Interfaces;
using Intel.DSA.CommonCore.Models.Network;
using Intel.DSA.CommonCore.Models.Telemetry;
using Intel.DSA.CrossCommonCore.Helpers;
using Microsoft.Win32;
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace Intel.DSA.CommonCore.Controllers.Telemetry
{
    /// <summary>
    /// Handles telemetry related to the installation
    /// </summary>
    public class InstallationTelemetryController
    {
        /// <summary>
        /// Registry key holding the installation id
        /// </summary>
        private const string SOFTWARE_KEY = "Software\\Intel\\Driver and Support Assistant";

        /// <summary>
        /// Registry value name of the installation id
        /// </summary>
        private const string INSTALLATION_ID_VALUE_NAME = "InstallationId";

        /// <summary>
        /// Controller for logging
        /// </summary>
        private readonly ILogging _logging;

        /// <summary>
        /// Controller for registry
        /// </summary>
        private IRegistry _registryController;

        /// <summary>
        /// Instance networking controller for telemetry
        /// </summary>
        private readonly TelemetryNetworkController _networkController;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="logging"></param>
        public InstallationTelemetryController(ILogging logging)
        {
            // Logging is required. The registry controller can later be swapped through
            // SetRegistryController.
            _logging = logging ?? throw new ArgumentNullException(nameof(logging));
            _registryController = new RegistryController();
            _networkController = new TelemetryNetworkController(logging);
        }

        /// <summary>
        /// Gets an installation telemetry details model from the provided command line
        /// </summary>
        /// <param name="commandLine">Command line to parse</param>
        /// <returns>Parsed installation telemetry details</returns>
        public InstallationTelemetryDetails GetDetailsFromCommandLine(string commandLine)
        {
            InstallationTelemetryDetails details = new InstallationTelemetryDetails();

            try
            {
                // Splits on single spaces, so a quoted value containing spaces is broken apart. A
                // null command line throws, and an empty details model is returned.
                details = GetDetailsFromArgs(commandLine.Split(' '));
            }
            catch (Exception ex)
            {
                _logging.TraceError("Failed to acquire telemetry detail args", ex, GetType(), "GetDetailsFromCommandLine");
            }

            return details;
        }

        /// <summary>
        /// Gets an installation telemetry details model from the provided command line arguments
        /// </summary>
        /// <param name="args">Arguments to parse</param>
        /// <returns>Parsed installation telemetry details</returns>
        public InstallationTelemetryDetails GetDetailsFromArgs(string[] args)
        {
            InstallationTelemetryDetails telemetryDetails = new InstallationTelemetryDetails();

            try
            {
                // populate telemetry arg values
                foreach (var arg in Enum.GetValues(typeof(TelemetryCommandLineArg)))
                {
                    try
                    {
                        string argument = ((Enum)arg).GetDescription();
                        string argContent = InstallationHelpers.GetArgValue(argument, args);

                        // For a string, default is null, meaning the argument is absent.
                        if (argContent == default)
                        {
                            continue;
                        }

                        PopulateDetail((TelemetryCommandLineArg)arg, argContent, telemetryDetails);
                    }
                    catch (Exception ex)
                    {
                        _logging.TraceError($"Error telemetry detail arg {arg}", ex, GetType(), "GetDetailsFromArgs");
                    }
                }
            }
            catch (Exception ex)
            {
                _logging.TraceError("Failed to acquire telemetry detail args", ex, GetType(), "GetDetailsFromArgs");
            }

            return telemetryDetails;
        }

        /// <summary>
        /// Gets the telemetry installation id
        /// </summary>
        /// <returns>Installation id from the registry</returns>
        public string GetInstallationId()
        {
            // Signals every failure by throwing rather than returning null.
            // GetOrGenerateInstallationId and SetInstallationId rely on catching it.
            if (!_registryController.DoesKeyExist(RegistryHive.LocalMachine, SOFTWARE_KEY))
            {
                throw new Exception($"{SOFTWARE_KEY} registry key does not exist");
            }

            if (!_registryController.DoesValueExist(RegistryHive.LocalMachine, SOFTWARE_KEY, INSTALLATION_ID_VALUE_NAME, RegistryValueKind.String, out _))
            {
                throw new Exception($"{INSTALLATION_ID_VALUE_NAME} registry value does not exist");
            }

            string installationId = _registryController.GetStringValue(RegistryHive.LocalMachine, SOFTWARE_KEY, INSTALLATION_ID_VALUE_NAME);

            if (string.IsNullOrEmpty(installationId) || !IsValidInstallationId(installationId))
            {
                throw new Exception($"{installationId} is not a valid installation ID");
            }

            // Re-formatted on the way out, so a stored upper-case GUID is returned in lower-case
            // "D" form.
            return FormatGuid(new Guid(installationId));
        }

        /// <summary>
        /// Gets or creates the telemetry installation id
        /// </summary>
        /// <returns>Installation id</returns>
        public string GetOrGenerateInstallationId()
        {
            string installationId;

            try
            {
                installationId = GetInstallationId();
            }
            catch (Exception ex)
            {
                _logging.TraceError(ex, GetType(), "GetOrGenerateInstallationId");

                // Any read failure (missing key, bad value, registry error) replaces the stored
                // id. The write result is ignored, so if it fails the new id is still returned and
                // the next call generates another.
                var randomGuid = Guid.NewGuid();
                SetInstallationIdInternal(randomGuid);

                installationId = FormatGuid(randomGuid);
            }

            return installationId;
        }

        /// <summary>
        /// Gets the telemetry user agent
        /// </summary>
        /// <returns></returns>
        public UserAgent GetUserAgent()
        {
            return _networkController.GetUserAgent();
        }

        /// <summary>
        /// Sends an installation event
        /// </summary>
        /// <param name="resource"></param>
        /// <param name="action"></param>
        /// <param name="sourceEnvironment"></param>
        /// <param name="toVersion"></param>
        /// <param name="result"></param>
        /// <param name="resultDetail"></param>
        /// <returns></returns>
        public async Task RecordEvent(TelemetryResource resource, TelemetryAction action, SourceEnvironment? sourceEnvironment, string toVersion = null, string result = null, string resultDetail = null)
        {
            try
            {
                var requestUri = GetRequest(resource, action, sourceEnvironment, toVersion, result, resultDetail);

                // A false send is only logged. This method never throws, so callers can await it
                // without a handler.
                if (!await _networkController.SendGetRequest(requestUri))
                {
                    _logging.TraceError("Failed to record event", GetType(), "RecordEvent");
                }
            }
            catch (Exception ex)
            {
                _logging.TraceError("Failed to record event", ex, GetType(), "RecordEvent");
            }
        }

        /// <summary>
        /// Creates a user agent
        /// </summary>
        /// <param name="programName"></param>
        /// <param name="programVersion"></param>
        /// <param name="installationId"></param>
        /// <param name="invokedProgram"></param>
        /// <param name="requestInitiator"></param>
        /// <param name="installedDsaVersion"></param>
        /// <returns></returns>
        public static UserAgent CreateUserAgent(TelemetryProgramName programName, string programVersion, string installationId, TelemetryInvokedProgramName? invokedProgram = null, TelemetryRequestInitiator? requestInitiator = null, string installedDsaVersion = null)
        {
            // Optional enums left null give null descriptions in the agent.
            var userAgent = new UserAgent()
            {
                ProgramName = programName.GetDescription(),
                ProgramVersion = programVersion,
                InvokedProgram = invokedProgram?.GetInstallationTelemetryDescription(),
                RequestInitiator = requestInitiator?.GetInstallationTelemetryDescription(),
                InstalledDsaVersion = installedDsaVersion,
                InstallationId = installationId
            };

            return userAgent;
        }

        /// <summary>
        /// Sets the telemetry user agent
        /// </summary>
        /// <param name="userAgent">User agent to set</param>
        /// <returns>TRUE if the user agent was set successfully</returns>
        public bool SetUserAgent(UserAgent userAgent)
        {
            bool ret = false;

            try
            {
                ret = _networkController.SetUserAgent(userAgent);

                if (!ret)
                {
                    _logging.TraceWarning("Failed to set user agent, already set previously", GetType(), "SetUserAgent");
                }
            }
            catch (Exception ex)
            {
                _logging.TraceError("Failed to set user agent", ex, GetType(), "SetUserAgent");
            }

            return ret;
        }

        /// <summary>
        /// Sets the installation id
        /// </summary>
        /// <param name="installationId">The installation id to set</param>
        /// <returns>TRUE if successfully set</returns>
        public bool SetInstallationId(string installationId)
        {
            bool ret;

            try
            {
                string currentInstallationId;
                try
                {
                    currentInstallationId = GetInstallationId();
                }
                catch
                {
                    // No valid installation id is stored yet
                    currentInstallationId = null;
                }

                // Case-insensitive, so the same GUID in different case is not rewritten. A null
                // argument with no valid stored id also compares equal and returns true without
                // writing.
                if (string.Compare(currentInstallationId, installationId, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    ret = true;
                }
                else
                {
                    // Writes the string as given. Invalid formats are rejected inside and return
                    // false.
                    ret = SetInstallationIdInternal(installationId);
                }

            }
            catch (Exception ex)
            {
                _logging.TraceError("Failed to set installation id", ex, GetType(), "SetInstallationId");
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Formats a guid as an installation id
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public static string FormatGuid(Guid guid)
        {
            // "D" gives 36 characters: 32 lower-case hex digits in 8-4-4-4-12 groups with hyphens,
            // no braces.
            return guid.ToString("D");
        }

        /// <summary>
        /// Gets the installed DSA version
        /// </summary>
        /// <returns></returns>
        public static string GetInstalledDsaVersion()
        {
            try
            {
                // Returns null when DSATray.exe is absent or unreadable. ProductVersion is passed
                // through unparsed.
                var dsaTrayPath = Path.Combine(CommonConstants.ProgramFilesDir, "Intel\\Driver and Support Assistant", "DSATray.exe");

                if (!File.Exists(dsaTrayPath))
                {
                    return null;
                }

                var dsaTrayVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(dsaTrayPath);
                return dsaTrayVersion.ProductVersion;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Sets a registry controller, for testing
        /// </summary>
        /// <param name="registryController"></param>
        internal void SetRegistryController(IRegistry registryController)
        {
            _registryController = registryController;
        }

        /// <summary>
        /// Checks that a provided string is a valid installation id
        /// </summary>
        /// <param name="installationId">Installation id to validate</param>
        /// <returns>TRUE if the installation id is valid</returns>
        internal static bool IsValidInstallationId(string installationId)
        {
            // guid field "D"
            // xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx
            return Guid.TryParseExact(installationId, "D", out _);
        }

        /// <summary>
        /// Gets a request url string to follow the DSA spec for installation telemetry
        /// </summary>
        /// <param name="resource">Resource to report</param>
        /// <param name="action">Action to report</param>
        /// <param name="sourceEnvironment"></param>
        /// <param name="toVersion">Version to report</param>
        /// <param name="result">Result to report</param>
        /// <param name="resultDetail">Result details to report</param>
        /// <returns>Request url string</returns>
        internal Uri GetRequest(TelemetryResource resource, TelemetryAction action, SourceEnvironment? sourceEnvironment, string toVersion = null, string result = null, string resultDetail = null)
        {
            StringBuilder sb = new StringBuilder();

            // A null environment is reported against the production endpoint.
            sourceEnvironment ??= SourceEnvironment.Production;

            var resourceString = resource.GetInstallationTelemetryDescription();
            var actionString = action.GetInstallationTelemetryDescription();

            sb.Append(GetRequestBase(sourceEnvironment.Value) + "/" + resourceString + "/" + actionString);

            if (!string.IsNullOrEmpty(toVersion))
            {
                sb.Append("/" + toVersion);
            }

            if (!string.IsNullOrEmpty(result))
            {
                sb.Append("/" + result);

                if (!string.IsNullOrEmpty(resultDetail))
                {
                    sb.Append("/" + resultDetail);
                }
            }

            // A malformed string makes the Uri constructor throw; RecordEvent catches and logs it.
            return new Uri(sb.ToString());
        }

        /// <summary>
        /// Sets the installation id internally
        /// </summary>
        /// <param name="installationId">Installation id to set</param>
        private void SetInstallationIdInternal(Guid installationId)
        {
            // The success flag is discarded here.
            SetInstallationIdInternal(FormatGuid(installationId));
        }

        /// <summary>
        /// Sets the installation id internally
        /// </summary>
        /// <param name="installationId">Installation id to set</param>
        /// <returns>TRUE if the installation id was written</returns>
        private bool SetInstallationIdInternal(string installationId)
        {
            try
            {
                if (!IsValidInstallationId(installationId))
                {
                    throw new Exception($"The provided installation ID {installationId} is invalid");
                }

                // Writing under LocalMachine needs rights the process may lack. Failure is logged
                // and returns false.
                _registryController.CreateKeyIfNotExist(RegistryHive.LocalMachine, SOFTWARE_KEY);
                _registryController.SetStringValue(RegistryHive.LocalMachine, SOFTWARE_KEY, INSTALLATION_ID_VALUE_NAME, installationId);
                return true;
            }
            catch (Exception ex)
            {
                _logging.TraceError("Failed to set installation ID in registry", ex, GetType(), "SetInstallationIdInternal");
                return false;
            }
        }

        /// <summary>
        /// Gets the request base depending on source environment
        /// </summary>
        /// <param name="sourceEnvironment"></param>
        /// <returns></returns>
        private string GetRequestBase(SourceEnvironment sourceEnvironment)
        {
            // Production, and any value not listed, use the production base.
            switch (sourceEnvironment)
            {
                case SourceEnvironment.Dev:
                    return "https://dsadata-dev.example/v2";
                case SourceEnvironment.Qa:
                    return "https://dsadata-qa.example/v2";
                case SourceEnvironment.Staging:
                    return "https://dsadata-preprod.example/v2";
                default:
                    return "https://dsadata.example/v2";
            }
        }

        /// <summary>
        /// Populates a telemetry detail
        /// </summary>
        /// <param name="telemetryArg"></param>
        /// <param name="argContent"></param>
        /// <param name="telemetryDetails"></param>
        private void PopulateDetail(TelemetryCommandLineArg telemetryArg, string argContent, InstallationTelemetryDetails telemetryDetails)
        {
            switch (telemetryArg)
            {
                case TelemetryCommandLineArg.DsaSourceEnvironment:
                    // Enum.Parse ignores case and also accepts numeric strings, so "7" parses even
                    // if no member has that value. Unknown names throw and are logged per argument
                    // by the caller.
                    telemetryDetails.SourceEnvironment = (SourceEnvironment)Enum.Parse(typeof(SourceEnvironment), argContent, true);
                    break;
                case TelemetryCommandLineArg.DsaInvokedProgramName:
                    telemetryDetails.InvokedProgramName = (TelemetryInvokedProgramName)Enum.Parse(typeof(TelemetryInvokedProgramName), argContent, true);
                    break;
                case TelemetryCommandLineArg.DsaRequestInitiator:
                    telemetryDetails.RequestInitiator = (TelemetryRequestInitiator)Enum.Parse(typeof(TelemetryRequestInitiator), argContent, true);
                    break;
                default:
                    // A new TelemetryCommandLineArg member without a case here is only logged when
                    // it appears on the command line.
                    throw new Exception($"Unsupported arg {telemetryArg}");
            }
        }
    }
}
