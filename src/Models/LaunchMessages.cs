namespace Intel.DSA.CommonCore.Models
{
    /// <summary>
    /// Ids of the messages shown when an update's tool is launched
    /// </summary>
    public enum LaunchMessages
    {
    }
}
