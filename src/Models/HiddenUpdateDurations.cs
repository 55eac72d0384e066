/*
 * Lengths of time for which an update can be hidden.
 */
namespace Intel.DSA.CommonCore.Models
{
    public enum HiddenUpdateDurations
    {
        Month,
        Week,
        Forever
    }
}
