/*
 * How long a hidden update stays hidden: a month, a week or indefinitely, with Month as zero.
 */
namespace Intel.DSA.CommonCore.Enums;

public enum HiddenUpdateDurations
{
    Month,
    Week,
    Forever,
}
