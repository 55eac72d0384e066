namespace DSAServiceCore.Models
{
    /// <summary>
    /// Action name that replaces the telemetry action of a download or install when set
    /// </summary>
    public enum TelemetryEventUpdateAction
    {
        /// <summary>
        /// Not set: the telemetry action is not replaced
        /// </summary>
        None = 0,
    }
}
