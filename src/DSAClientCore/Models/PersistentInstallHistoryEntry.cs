using System;
using System.Text.Json;

namespace DSAClientCore.Models
{
    /// <summary>
    /// Class of object that DSA Worker saves persistently for the install history feature.
    /// </summary>
    public class PersistentInstallHistoryEntry : InstallHistoryEntryBase
    {
        public string LocalizedReleaseDate { get; set; }
        public DateTime Timestamp { get; set; }
        public string FormattedErrorCode { get; set; }
        /// <summary>
        /// Nullable, so null carries no code. FormattedErrorCode is a separate string and is not
        /// derived from this value here.
        /// </summary>
        public int? ErrorCode { get; set; }
    }
}
