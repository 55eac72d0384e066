/*
 * Installation modes numbered 0 to 3; Default is zero, so an unset field reads as Default.
 */
namespace Intel.DSA.CommonCore.Enums;

public enum InstallMode
{
    Default,
    Clean,
    Express,
    Custom,
}
