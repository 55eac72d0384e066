/*
 * How long a hidden message stays hidden: a month, a week or indefinitely, with Month as zero.
 */
namespace Intel.DSA.CommonCore.Enums;

public enum HiddenMessageDurations
{
    Month,
    Week,
    Forever,
}
