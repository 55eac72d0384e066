/*
 * Data-contract models for a downloadable software package, its detectable components and its
 * files. A SoftwareConfiguration holds metadata, components used for detection and files to
 * download. Members marked IgnoreDataMember, such as Language and PickedFile, are set locally and
 * are not serialized. Each file works out its name and extension type from its Url on every read.
 */
using Intel.DSA.CrossCommonCore.Enums;
using Intel.DSA.CrossCommonCore.Helpers;
using Intel.DSA.CrossCommonCore.Rules.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DSAClientCore.Models
{
    /// <summary>
    /// Carries both Serializable and DataContract. The Order values set the data-contract member
    /// sequence, InstallOptions first at 1 and ModelNumbers last at 19, which differs from the
    /// declaration order.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SoftwareConfiguration
    {
        [DataMember(Order = 9)]
        public int Id { get; set; }

        [DataMember(Order = 11)]
        public string Version { get; set; }

        [DataMember(Order = 10)]
        public DateTime DisplayReleaseDate { get; set; }

        [DataMember(Order = 3)]
        public string Details { get; set; }

        [DataMember(Order = 4)]
        public string ExtendedDetails { get; set; }

        [DataMember(Order = 6)]
        public string Name { get; set; }

        [DataMember(Order = 5)]
        public List<SoftwareConfigurationFile> Files { get; set; }

        /// <summary>
        /// The private setter means only a serializer, or code inside this class, can assign the
        /// value.
        /// </summary>
        [DataMember(Order = 1)]
        public string InstallOptions { get; private set; }

        [DataMember(Order = 8)]
        public bool ForceReboot { get; private set; }

        /// <summary>
        /// The internal setter lets code in the same assembly change this flag after
        /// deserialization.
        /// </summary>
        [DataMember(Order = 7)]
        public bool IntelSystemOnly { get; internal set; }

        [DataMember(Order = 12)]
        public bool IsCritical { get; private set; }

        [DataMember(Order = 13)]
        public bool AllowSilentInstallation { get; private set; }

        [DataMember(Order = 14)]
        public bool AllowAutomaticInstallation { get; private set; }

        [DataMember(Order = 15)]
        public string Url { get; private set; }

        [DataMember(Order = 16)]
        public string GroupId { get; private set; }

        [DataMember(Order = 17)]
        public List<string> BoardNumbers { get; private set; }

        [DataMember(Order = 18)]
        public bool IsBeta { get; internal set; }

        [DataMember(Order = 19)]
        public List<string> ModelNumbers { get; private set; }

        [DataMember(Order = 2)]
        public List<SoftwareConfigurationComponent> Components { get; set; }

        /// <summary>
        /// Excluded from the data contract, so this value is never sent or restored with the rest.
        /// </summary>
        [IgnoreDataMember]
        public Intel.DSA.CrossCommonCore.Rules.Enums.UserLanguage Language { get; set; }

        /// <summary>
        /// The file chosen locally for this configuration; it is not serialized.
        /// </summary>
        [IgnoreDataMember]
        public SoftwareConfigurationFile PickedFile { get; set; }

        /// <summary>
        /// Starts every list empty instead of null, so new instances can be enumerated and added to
        /// at once.
        /// </summary>
        public SoftwareConfiguration()
        {
            Files = new List<SoftwareConfigurationFile>();
            BoardNumbers = new List<string>();
            Components = new List<SoftwareConfigurationComponent>();
            ModelNumbers = new List<string>();
        }
    }

    [DataContract]
    public class SoftwareConfigurationComponent
    {
        [DataMember(Order = 4)]
        public Intel.DSA.CommonCore.Rules.Enums.ComponentCategory Category { get; set; }

        [DataMember(Order = 5)]
        public string Version { get; internal set; }

        [DataMember(Order = 1)]
        public DateTime? RevisionDate { get; set; }

        [DataMember(Order = 7)]
        public DetectionType DetectionType { get; set; }

        [DataMember(Order = 8)]
        public string VersionDisplayMask { get; internal set; }

        [DataMember(Order = 6)]
        public string VersionComparisonMask { get; private set; }

        [DataMember(Order = 9)]
        public bool DchDriver { get; private set; }

        /// <summary>
        /// Detection keys for this component. When DetectionType is Guid,
        /// ProgramDetectionController uses only the first entry.
        /// </summary>
        [DataMember(Order = 2)]
        public List<string> DetectionValues { get; private set; }

        [DataMember(Order = 3)]
        public List<string> OperatingSystemOverrides { get; private set; }

        [DataMember(Order = 10)]
        public int ManifestId { get; private set; }

        /// <summary>
        /// Both lists start empty for instances built through this constructor.
        /// </summary>
        public SoftwareConfigurationComponent()
        {
            DetectionValues = new List<string>();
            OperatingSystemOverrides = new List<string>();
        }
    }

    [DataContract]
    public class SoftwareConfigurationFile
    {
        /// <summary>
        /// The last path segment of Url, for example "setup.exe" from a Url ending in
        /// "/files/setup.exe". It is null when Url is null, or when new Uri throws, as it does for
        /// a relative or malformed string.
        /// </summary>
        public string Name
        {
            get
            {
                if (Url == null)
                    return null;

                try
                {
                    var uri = new Uri(Url);
                    return uri.Segments.Last();
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// The DataMember attributes in this class carry no Order, so the default data-contract
        /// ordering applies.
        /// </summary>
        [DataMember]
        public string Url { get; set; }

        [DataMember]
        public string Hash { get; set; }

        [DataMember]
        public long Size { get; set; }

        [DataMember]
        public List<string> OperatingSystems { get; private set; }

        /// <summary>
        /// Compares the end of Name, ignoring case, with each type's description in the order Zip,
        /// Exe, Msi, Bin, and the first match wins. A null Name, or no match, gives Unsupported.
        /// Each Name read parses the Url again.
        /// </summary>
        public Intel.DSA.CrossCommonCore.Enums.FileExtensionType FileExtension
        {
            get
            {
                if (Name == null)
                    return FileExtensionType.Unsupported;

                if (Name.EndsWith(FileExtensionType.Zip.GetDescription(), StringComparison.OrdinalIgnoreCase))
                    return Intel.DSA.CrossCommonCore.Enums.FileExtensionType.Zip;

                if (Name.EndsWith(FileExtensionType.Exe.GetDescription(), StringComparison.OrdinalIgnoreCase))
                    return Intel.DSA.CrossCommonCore.Enums.FileExtensionType.Exe;

                if (Name.EndsWith(FileExtensionType.Msi.GetDescription(), StringComparison.OrdinalIgnoreCase))
                    return Intel.DSA.CrossCommonCore.Enums.FileExtensionType.Msi;

                if (Name.EndsWith(FileExtensionType.Bin.GetDescription(), StringComparison.OrdinalIgnoreCase))
                    return Intel.DSA.CrossCommonCore.Enums.FileExtensionType.Bin;

                return FileExtensionType.Unsupported;
            }
        }

        public SoftwareConfigurationFile()
        {
            OperatingSystems = new List<string>();
        }
    }
}
