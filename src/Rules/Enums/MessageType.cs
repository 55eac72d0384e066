namespace Intel.DSA.CommonCore.Rules.Enums
{
    /// <summary>
    /// Represents severities for produced messages.
    /// </summary>
    public enum MessageTypes
    {
        /// <summary>
        /// No message type.
        /// </summary>
        None,

        /// <summary>
        /// Error message.
        /// </summary>
        Error,

        /// <summary>
        /// Warning message.
        /// </summary>
        Warning,

        /// <summary>
        /// Success message.
        /// </summary>
        Success,
    }
}
