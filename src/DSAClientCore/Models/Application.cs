using System;
using System.Runtime.Serialization;

namespace DSAClientCore.Models
{
    /// <summary>
    /// Describes an installed application
    /// </summary>
    [DataContract]
    public class Application
    {
        /// <summary>
        /// App's description string
        /// </summary>
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// App's GUID
        /// </summary>
        [DataMember]
        public Guid Guid { get; set; }

        /// <summary>
        /// Install date of the app
        /// </summary>
        [DataMember]
        public string InstallDate { get; set; }

        /// <summary>
        /// Version of the app
        /// </summary>
        [DataMember]
        public string Version { get; set; }
    }
}
