using Intel.DSA.CommonCore.Enums;

namespace DSAClientCore.Models
{
    /// <summary>
    /// Object instance for passing a download's status from the DSA Worker to the UI
    /// </summary>
    public class DownloadStatus
    {
        /// <summary>
        /// The update ID of the update blob being downloaded
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Size in bytes of the update blob being downloaded
        /// </summary>
        public long Size { get; set; }

        /// <summary>
        /// How many bytes of the update blob are downloaded
        /// </summary>
        public long BytesDownloaded { get; set; }

        /// <summary>
        /// The update blob's download state
        /// </summary>
        public DownloadState Status { get; set; }
    }
}
