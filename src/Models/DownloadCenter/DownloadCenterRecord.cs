/*
 * A read-only view of one download record, built once from a MutableDownloadCenterRecord. Its
 * get-only properties are assigned in the constructor and cannot be reassigned afterwards. Scalar
 * values are copied, while Files and Manifest keep referring to what the mutable record held.
 */
using Intel.DSA.CrossCommonCore.Rules.Enums;
using System;
using System.Collections.ObjectModel;

namespace Intel.DSA.CommonCore.Models
{
    public class DownloadCenterRecord
    {
        #region Constructor

        /// <summary>
        /// The argument must not be null and its Files list must be set, because ReadOnlyCollection
        /// rejects a null list with ArgumentNullException.
        /// </summary>
        public DownloadCenterRecord(MutableDownloadCenterRecord mutableDownloadCenterRecord)
        {
            RecordId = mutableDownloadCenterRecord.RecordId;
            Version = mutableDownloadCenterRecord.Version;
            ReleaseDate = mutableDownloadCenterRecord.ReleaseDate;
            FileDate = mutableDownloadCenterRecord.FileDate;
            Details = mutableDownloadCenterRecord.Details;
            ExtendedDetails = mutableDownloadCenterRecord.ExtendedDetails;
            Name = mutableDownloadCenterRecord.Name;
            // The wrapper shares the mutable list, so files added to it after construction also
            // show up in this record.
            Files = new ReadOnlyCollection<DownloadCenterFile>(mutableDownloadCenterRecord.Files);
            UserLanguage = mutableDownloadCenterRecord.UserLanguage;
            Manifest = mutableDownloadCenterRecord.Manifest;
        }

        #endregion Constructor

        #region Properties

        public uint RecordId
        {
            get;
        }

        public string Version
        {
            get;
        }

        public DateTime? ReleaseDate
        {
            get;
        }

        public DateTime? FileDate
        {
            get;
        }

        public string Details
        {
            get;
        }

        public string ExtendedDetails
        {
            get;
        }

        public string Name
        {
            get;
        }

        public ReadOnlyCollection<DownloadCenterFile> Files
        {
            get;
        }

        public UserLanguage UserLanguage
        {
            get;
        }

        public Manifest Manifest
        {
            get;
        }

        #endregion Properties
    }
}
