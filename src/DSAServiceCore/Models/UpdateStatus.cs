/*
 * Enumerates update states: not applicable, up to date, needs update, and needs update but
 * blocked.
 */
namespace DSAServiceCore.Models
{
    public enum UpdateStatus
    {
        NotApplicable = 0,
        UpToDate = 1,
        NeedsUpdate = 2,
        NeedsUpdateBlocked = 3
    }
}
