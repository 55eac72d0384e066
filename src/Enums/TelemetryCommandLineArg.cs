/*
 * Names of telemetry command-line arguments, valued 0 to 7 in declaration order. Each Description
 * spells its member name exactly, so the attribute text and ToString produce the same string.
 */
using System.ComponentModel;

namespace Intel.DSA.CommonCore.Enums;

public enum TelemetryCommandLineArg
{
    [Description("DsaInstalledVersion")]
    DsaInstalledVersion,

    [Description("DsaInstallationId")]
    DsaInstallationId,

    [Description("DsaResource")]
    DsaResource,

    [Description("DsaAction")]
    DsaAction,

    [Description("DsaSourceEnvironment")]
    DsaSourceEnvironment,

    [Description("DsaInvokedProgramName")]
    DsaInvokedProgramName,

    [Description("DsaRequestInitiator")]
    DsaRequestInitiator,

    [Description("DsaToVersion")]
    DsaToVersion,
}
