namespace Intel.DSA.CommonCore.Rules.Enums
{
    /// <summary>
    /// Represents the types of message mappings to consider when evaluating a message.
    /// </summary>
    public enum MessageMappingTypes
    {
        /// <summary>
        /// Base message mapping (eligibility) with no data (e.g., no eligibility update had been checked).
        /// </summary>
        None = 0,

        /// <summary>
        /// Device data (e.g., after the eligibility update has been checked.)
        /// </summary>
        Device = 1,

        /// <summary>
        /// Software data.
        /// </summary>
        Application = 2,
    }
}
