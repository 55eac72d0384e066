/*
 * Classifies an item's update state, from not applicable through up to date to needing an update,
 * possibly blocked.
 */
namespace DSAClientCore.Models;

public enum UpdateStatus
{
    NotApplicable,
    UpToDate,
    NeedsUpdate,
    NeedsUpdateBlocked,
}
