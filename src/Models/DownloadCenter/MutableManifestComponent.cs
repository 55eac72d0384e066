/*
 * An editable description of one manifest component: its type and version, how its version and
 * release date are detected, display and detection masks, flags, an OS range and hardware
 * signature lists.
 */
using System;
using System.Collections.Generic;

namespace Intel.DSA.CommonCore.Models
{
    public class MutableManifestComponent
    {
        #region Fields

        public ManifestTypes.ComponentType Type;
        public string Version;
        public DateTime? FileDate;
        public ManifestTypes.DetectionType VersionDetectionType;
        public string VersionDetectionQuery;
        internal ManifestTypes.DetectionType ReleaseDateDetectionType;
        internal string ReleaseDateDetectionQuery;
        public string VersionDisplayMask;
        public string VersionDetectionMask;
        public bool Overwrite4Id;
        public bool IsDch;
        public string OsMinorMin;
        public string OsMinorMax;

        #endregion Fields

        #region Properties

        /// <summary>
        /// The three lists are get-only and start empty, so they are never null and are filled by
        /// adding items.
        /// </summary>
        public List<string> HardwareSignatures
        {
            get;
        } = new List<string>();

        public List<string> CompatibleHardwareSignatures
        {
            get;
        } = new List<string>();

        public List<DownloadCenterTypes.OperatingSystem> OsOverrides
        {
            get;
        } = new List<DownloadCenterTypes.OperatingSystem>();

        /// <summary>
        /// Only code in this assembly can set Id. Until then it is 0.
        /// </summary>
        public int Id
        {
            get;
            internal set;
        }

        #endregion Properties
    }
}
