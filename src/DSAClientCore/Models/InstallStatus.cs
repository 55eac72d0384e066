using Intel.DSA.CommonCore.Enums;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace DSAClientCore.Models
{
    /// <summary>
    /// Status of one update being installed as part of an install request
    /// </summary>
    public class InstallStatus
    {
        /// <summary>
        /// The update ID for this install
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// The current status of this install
        /// </summary>
        public InstallationStatus Status { get; set; }

        /// <summary>
        /// An error code string to return for presentation in the UI, if payload execution returned an error
        /// </summary>
        public string ErrorCode { get; set; }
    }
}
