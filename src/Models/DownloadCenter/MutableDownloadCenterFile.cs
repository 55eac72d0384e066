/*
 * An editable description of one download file, filled in through public fields and then turned
 * into a DownloadCenterFile snapshot. Its extension kind is derived from Name rather than stored.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Intel.DSA.CommonCore.Models
{
    public class MutableDownloadCenterFile
    {
        #region Fields

        public string
            Name;

        public DownloadCenterTypes.FileType
            FileType;

        public string
            Url;

        public string
            Hash;

        public long
            Size;

        internal DownloadCenterTypes.LanguageCode
            LanguageCode;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Recomputed on every read from Name's suffix, ignoring case under the invariant culture:
        /// "Setup.EXE" gives Exe, and "data.tar.gz" gives Unsupported. Name must be non-null, or
        /// the EndsWith call throws.
        /// </summary>
        public FileExtensionType
            FileExtension
        {
            get
            {
                if (Name.EndsWith(".exe", true, CultureInfo.InvariantCulture))
                {
                    return FileExtensionType.Exe;
                }
                else if (Name.EndsWith(".msi", true, CultureInfo.InvariantCulture))
                {
                    return FileExtensionType.Msi;
                }
                else if (Name.EndsWith(".zip", true, CultureInfo.InvariantCulture))
                {
                    return FileExtensionType.Zip;
                }
                else if (Name.EndsWith(".xml", true, CultureInfo.InvariantCulture))
                {
                    return FileExtensionType.Xml;
                }
                else
                {
                    return FileExtensionType.Unsupported;
                }
            }
        }

        /// <summary>
        /// Get-only and created empty, so it is never null. Callers add systems to it rather than
        /// replacing it.
        /// </summary>
        public List<DownloadCenterTypes.OperatingSystem>
            OSes
        { get; } = new List<DownloadCenterTypes.OperatingSystem>();

        #endregion Properties
    }
}
