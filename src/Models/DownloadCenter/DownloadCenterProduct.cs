/*
 * A plain holder for a product's model, name and optional numeric id.
 */
namespace Intel.DSA.CommonCore.Models
{
    public class DownloadCenterProduct
    {
        #region Fields

        public string Model;
        public uint? ProductId;
        public string ProductName;

        #endregion Fields
    }
}
