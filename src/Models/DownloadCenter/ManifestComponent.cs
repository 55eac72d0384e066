namespace Intel.DSA.CommonCore.Models
{
    /// <summary>
    /// A component of a manifest
    /// </summary>
    public class ManifestComponent
    {
    }
}
