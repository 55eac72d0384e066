/*
 * Lengths of time for which a message can be hidden.
 */
namespace Intel.DSA.CommonCore.Models
{
    public enum HiddenMessageDurations
    {
        Month,
        Week,
        Forever
    }
}
