/*
 * Notification frequencies with explicit values 0 to 3; Never is zero, and each Description
 * matches its member name.
 */
using System.ComponentModel;

namespace Intel.DSA.CommonCore.Enums;

public enum NotificationFrequencyEnum
{
    [Description("Never")]
    Never = 0,

    [Description("Immediate")]
    Immediate = 1,

    [Description("Daily")]
    Daily = 2,

    [Description("Weekly")]
    Weekly = 3,
}
