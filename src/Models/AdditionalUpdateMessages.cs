namespace Intel.DSA.CommonCore.Models
{
    /// <summary>
    /// Ids of the messages shown in addition to an update
    /// </summary>
    public enum AdditionalUpdateMessages
    {
    }
}
