/*
 * Invoked program names for telemetry, numbered 1 to 5 so that zero matches no member; each
 * Description repeats the member name.
 */
using System.ComponentModel;

namespace Intel.DSA.CommonCore.Enums;

public enum TelemetryInvokedProgramName
{
    [Description("Installer")]
    Installer = 1,
    
    [Description("ForceUpgrade")]
    ForceUpgrade = 2,
    
    [Description("Wrapped")]
    Wrapped = 3,
    
    [Description("Uninstaller")]
    Uninstaller = 4,
    
    [Description("Download")]
    Download = 5,
}
