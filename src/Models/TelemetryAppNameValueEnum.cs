namespace Intel.DSA.CommonCore.Models
{
    /// <summary>
    /// Enum class for application names
    /// </summary>
    public enum TelemetryAppNameValueEnum
    {
        /// <summary>
        /// Values are implicit from 0, so reordering changes the numbers.
        /// </summary>
        Service,
        Tray,
        Update
    }
}
