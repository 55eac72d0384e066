/*
 * The editable form of a download record. Its fields and properties are filled in, then it is
 * passed to DownloadCenterRecord's constructor.
 */
using Intel.DSA.CrossCommonCore.Rules.Enums;
using System;
using System.Collections.Generic;

namespace Intel.DSA.CommonCore.Models
{
    public class MutableDownloadCenterRecord
    {
        #region Fields

        public uint RecordId;
        public string Version;
        public DateTime? ReleaseDate;
        public DateTime? FileDate;
        public string Details;
        public string ExtendedDetails;
        public string Name;

        #endregion Fields

        #region Properties

        public UserLanguage UserLanguage
        {
            get; set;
        }

        public Manifest Manifest
        {
            get; set;
        }

        /// <summary>
        /// Starts empty but can be replaced. Setting it to null makes building a
        /// DownloadCenterRecord throw.
        /// </summary>
        public List<DownloadCenterFile> Files
        {
            get; set;
        } = new List<DownloadCenterFile>();

        #endregion Properties
    }
}
