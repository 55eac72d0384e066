namespace Intel.DSA.CommonCore.Rules.Enums
{
    /// <summary>
    /// Represents types of pre-expanded messages.
    /// </summary>
    public enum PreExpandMessageType
    {
        /// <summary>
        /// No type specified.
        /// </summary>
        None,

        /// <summary>
        /// Follows the normal localization process and packaging process.
        /// </summary>
        WithoutOptIn,

        /// <summary>
        /// Only packaged if the relevant opt-in handler message IDs are NOT present in the set of messages during a CSV created.
        /// </summary>
        WithOptIn,
    }
}
