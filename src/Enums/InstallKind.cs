/*
 * Categories of installable item, numbered 0 to 4 in declaration order from Driver to Reg.
 */
namespace Intel.DSA.CommonCore.Enums;

public enum InstallKind
{
    Driver,
    Software,
    Bios,
    Firmware,
    Reg,
}
