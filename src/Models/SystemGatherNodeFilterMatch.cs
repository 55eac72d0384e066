/*
 * Whether a system-gather node filter matches exactly or by containment.
 */
namespace Intel.DSA.CommonCore.Models
{
    public enum SystemGatherNodeFilterMatch
    {
        Exact,
        Contains
    }
}
