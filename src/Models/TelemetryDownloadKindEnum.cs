namespace Intel.DSA.CommonCore.Models
{
    /// <summary>
    /// Enumeration for what an download can install
    /// </summary>
    public enum TelemetryDownloadKindEnum
    {
        /// <summary>
        /// Values are implicit from 0, so reordering changes the numbers.
        /// </summary>
        All,
        Individual
    }
}
