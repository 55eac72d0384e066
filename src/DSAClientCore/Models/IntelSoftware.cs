using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace DSAClientCore.Models
{
    /// <summary>
    /// Represents a detected software product
    /// </summary>
    public class IntelSoftware
    {
        /// <summary>
        /// The product's name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Each element corresponds to an update ID tied to this product
        /// </summary>
        public List<int> UpdateIds { get; set; }

        /// <summary>
        /// Whether this product applies to this platform
        /// </summary>
        public bool UpdateApplicable { get; set; }

        /// <summary>
        /// Reports back whether the currently installed version of the product is up-to-date
        /// </summary>
        public bool UpToDate { get; set; }

        /// <summary>
        /// The product's installed version string
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// The product's installed size on disk
        /// </summary>
        public long Size { get; set; }

        /// <summary>
        /// The product's install date
        /// </summary>
        public string InstallDate { get; set; }

        /// <summary>
        /// Indicates whether this product needs to be updated.
        /// </summary>
        public bool NeedsUpdate { get; set; }

        /// <summary>
        /// Constructor initializes the UpdateIds field to an empty list
        /// </summary>
        public IntelSoftware()
        {
            // UpdateIds starts empty rather than null, so a new instance can be appended to
            // directly. The setter can still replace it, including with null.
            this.UpdateIds = new List<int>();
        }
    }
}
