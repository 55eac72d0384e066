/*
 * Environments with explicit values 0 to 3; Production is zero, and each Description gives the
 * full display name.
 */
using System.ComponentModel;

namespace Intel.DSA.CommonCore.Enums;

public enum SourceEnvironment
{
    [Description("Production")]
    Production = 0,

    [Description("QA")]
    Qa = 1,

    [Description("Development")]
    Dev = 2,

    [Description("Staging")]
    Staging = 3,
}
