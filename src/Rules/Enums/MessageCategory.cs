namespace Intel.DSA.CommonCore.Rules.Enums
{
    /// <summary>
    /// Represents custom behaviors the UI should exhibit when the given message is shown.
    /// </summary>
    public enum MessageCategories
    {
        /// <summary>
        /// No category.
        /// </summary>
        None,

        /// <summary>
        /// Messages will be grouped together for Arc graphics card compatibility checks.
        /// </summary>
        ArcGraphicsCheck,

        /// <summary>
        /// Indicates problems with the configuration file.
        /// </summary>
        ConfigurationDataError,

        /// <summary>
        /// Indicates stale data may be shown.
        /// </summary>
        StaleConfigurationData,

        /// <summary>
        /// Scanning error encountered.
        /// </summary>
        ScanFailure,
    }
}
