/*
 * Installer stages with explicit values 0 to 7; Unknown is zero, so an unset value reads as
 * Unknown.
 */
namespace Intel.DSA.CommonCore.Enums;

public enum InstallerStage
{
    Unknown = 0,
    Closing = 1,
    Error = 2,
    PlanComplete = 3,
    ApplyComplete = 4,
    ExecuteProgress = 5,
    Progress = 6,
    DetectComplete = 7,
}
