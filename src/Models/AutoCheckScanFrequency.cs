namespace Intel.DSA.CommonCore.Models
{
    /// <summary>
    /// Auto check scan frequency options.
    /// </summary>
    public enum AutoCheckScanFrequency
    {
        /// <summary>
        /// Check is disabled.
        /// </summary>
        Never = 0,

        /// <summary>
        /// Check daily at 12 am.
        /// </summary>
        Daily = 1,

        /// <summary>
        /// Check weekly at 12 am.
        /// </summary>
        Weekly = 2,

        /// <summary>
        /// Check monthly on 1st day at 12 am.
        /// </summary>
        Monthly = 3
    }
}
