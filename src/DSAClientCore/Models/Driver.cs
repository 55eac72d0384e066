using System;
using System.Runtime.Serialization;

namespace DSAClientCore.Models
{
    /// <summary>
    /// Provides information about a driver package.
    /// </summary>
    [DataContract]
    public class Driver
    {
        /// <summary>
        /// Driver Description.
        /// </summary>
        [DataMember]
        public string Description { get; private set; }

        /// <summary>
        /// Gets the driver release date.
        /// </summary>
        [DataMember]
        public DateTime ReleaseDate { get; private set; }

        /// <summary>
        /// The driver INF file name.
        /// </summary>
        [DataMember]
        public string InfFile { get; private set; }

        /// <summary>
        /// Driver Version.
        /// </summary>
        [DataMember]
        public Version Version { get; private set; }

        /// <summary>
        /// Driver Manufacturer.
        /// </summary>
        [DataMember]
        public string Manufacturer { get; private set; }

        /// <summary>
        /// Set only through the constructor from MutableDriver.IsInstalled.
        /// </summary>
        [DataMember]
        public bool IsInstalled { get; private set; }

        /// <summary>
        /// Boolean flag indicating if this driver is an OEM-customized driver that should have its PCI devices' NoDetect property set.
        /// </summary>
        [DataMember]
        public bool? IsOemCustomizedNoDetect { get; set; }

        /// <summary>
        /// A null driver throws NullReferenceException. Version is a reference type, so the same
        /// Version instance is shared with the builder.
        /// </summary>
        public Driver(MutableDriver driver)
        {
            this.Description = driver.Description;
            this.ReleaseDate = driver.ReleaseDate;
            this.InfFile = driver.InfFile;
            this.Version = driver.Version;
            this.Manufacturer = driver.Manufacturer;
            this.IsInstalled = driver.IsInstalled;
            this.IsOemCustomizedNoDetect = driver.IsOemCustomizedNoDetect;
        }
    }

    /// <summary>
    /// Writable counterpart that is copied field by field into the read-only Driver.
    /// </summary>
    public class MutableDriver
    {
        public string Description { get; set; }
        public DateTime ReleaseDate { get; set; }
        public string InfFile { get; set; }
        public Version Version { get; set; }
        public string Manufacturer { get; set; }
        public bool IsInstalled { get; set; }
        public bool? IsOemCustomizedNoDetect { get; set; }
    }
}
