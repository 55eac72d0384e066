/*
 * An immutable, serializable snapshot of one download file, made by copying a
 * MutableDownloadCenterFile's values when it is built. Every property has a private setter and is
 * marked as a data member, including the internal LanguageCode.
 */
using Intel.DSA.CommonCore.Models;
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Intel.DSA.CommonCore.Models
{
    [DataContract]
    public class DownloadCenterFile
    {
        #region Properties

        [DataMember]
        public string
            Name
        { get; private set; }

        [DataMember]
        public DownloadCenterTypes.FileType
            FileType
        { get; private set; }

        [DataMember]
        public string
            Url
        { get; private set; }

        [DataMember]
        public string
            Hash
        { get; private set; }

        [DataMember]
        public long
            Size
        { get; private set; }

        [DataMember]
        internal DownloadCenterTypes.LanguageCode
            LanguageCode
        { get; private set; }

        [DataMember]
        public ReadOnlyCollection<DownloadCenterTypes.OperatingSystem>
            OSes
        { get; private set; }

        [DataMember]
        public FileExtensionType
            FileExtension
        { get; private set; }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// The source must not be null and its Name must be set, because reading its FileExtension
        /// calls EndsWith on Name.
        /// </summary>
        public DownloadCenterFile(MutableDownloadCenterFile file)
        {
            Name = file.Name;
            FileType = file.FileType;
            Url = file.Url;
            Hash = file.Hash;
            Size = file.Size;
            LanguageCode = file.LanguageCode;
            // ReadOnlyCollection wraps the source list without copying it, so systems added to the
            // mutable file later still appear here.
            OSes = new ReadOnlyCollection<DownloadCenterTypes.OperatingSystem>(file.OSes);
            FileExtension = file.FileExtension;
        }

        #endregion Constructor
    }
}
