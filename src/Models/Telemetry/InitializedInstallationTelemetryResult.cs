/*
 * A plain holder that pairs an installation id with its source environment and telemetry details;
 * it has no logic, and its reference properties start null.
 */
using Intel.DSA.CommonCore.Enums;

namespace Intel.DSA.CommonCore.Models.Telemetry
{
    public class InitializedInstallationTelemetryResult
    {
        public string InstallationId { get; set; }
        public SourceEnvironment SourceEnvironment { get; set; }
        public InstallationTelemetryDetails InstallationTelemetryDetails { get; set; }

        public InitializedInstallationTelemetryResult()
        {
        }
    }
}
