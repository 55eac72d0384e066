/*
 * Holds the data of one offered update in a form DataContract serialization can carry; the setters
 * are private, so in code only the constructors and the serializer fill it. One constructor builds
 * it from a software configuration and its picked file, leaving the blocking, launch-message,
 * pre-expand, opt-in and hidden fields at their defaults. The other copies every field from a
 * mutable update.
 */
using Intel.DSA.CommonCore.Rules.Enums;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DSAServiceCore.Models
{
    /// <summary>
    /// An update offered to the user, as the service hands it to the tool.
    /// </summary>
    [DataContract]
    public class Update
    {
        [DataMember]
        public int Id { get; private set; }

        [DataMember]
        public string GroupId { get; private set; }

        [DataMember]
        public string Name { get; private set; }

        [DataMember]
        public string Description { get; private set; }

        [DataMember]
        public string Version { get; private set; }

        [DataMember]
        public long Size { get; private set; }

        /// <summary>
        /// This is already localized text, not a date value, so consumers get it exactly as the
        /// caller formatted it.
        /// </summary>
        [DataMember]
        public string ReleaseDate { get; private set; }

        [DataMember]
        public bool IsDownloaded { get; private set; }

        [DataMember]
        public bool IsBlocked { get; private set; }

        [DataMember]
        public bool ShowLaunchMessage { get; private set; }

        [DataMember]
        public string LaunchMessage { get; private set; }

        [DataMember]
        public bool IsIgccUpdate { get; private set; }

        [DataMember]
        public string DownloadUrl { get; private set; }

        [DataMember]
        public string VersionNoMask { get; private set; }

        [DataMember]
        public string ExtendedDetails { get; private set; }

        /// <summary>
        /// This is an enum value, not a flag, despite the Show prefix.
        /// </summary>
        [DataMember]
        public PreExpandMessageType ShowMessagePreExpand { get; private set; }

        [DataMember]
        public string PreExpandMessageTitle { get; private set; }

        [DataMember]
        public string PreExpandMessageContent { get; private set; }

        [DataMember]
        public string InstallOptInLabel { get; private set; }

        /// <summary>
        /// It is never null when built from a configuration, but stays null when built from a null
        /// mutable update.
        /// </summary>
        [DataMember]
        public List<string> AssociatedIdentifiers { get; private set; }

        [DataMember]
        public bool IsHidden { get; private set; }

        [DataMember]
        public string HiddenDuration { get; private set; }

        [DataMember]
        public string HiddenUntil { get; private set; }

        [DataMember]
        public string PackageUrl { get; private set; }

        [DataMember]
        public bool IsBeta { get; private set; }

        /// <summary>
        /// Creates a new instance from a configuration and its picked file.
        /// </summary>
        public Update(SoftwareConfiguration configuration, string version, string versionNoMask, string localizedReleaseDate, bool isDownloaded)
        {
            // configuration and its PickedFile must be non-null, since both are dereferenced
            // without checks.
            Id = configuration.Id;
            GroupId = configuration.GroupId;
            Name = configuration.Name;
            // Description takes the configuration's Details, while ExtendedDetails is copied under
            // its own name.
            Description = configuration.Details;
            Version = version;
            Size = configuration.PickedFile.Size;
            ReleaseDate = localizedReleaseDate;
            IsDownloaded = isDownloaded;
            DownloadUrl = configuration.PickedFile.Url;
            VersionNoMask = versionNoMask;
            ExtendedDetails = configuration.ExtendedDetails;
            PackageUrl = configuration.Url;
            IsBeta = configuration.IsBeta;
            // It starts empty so callers can add to it without a null check.
            AssociatedIdentifiers = new List<string>();
        }

        /// <summary>
        /// Creates a read-only copy of a mutable update.
        /// </summary>
        internal Update(MutableUpdate mutableUpdate)
        {
            // A null source leaves every property at its default, including a null
            // AssociatedIdentifiers, instead of throwing.
            if (mutableUpdate == null)
                return;

            Id = mutableUpdate.Id;
            GroupId = mutableUpdate.GroupId;
            Name = mutableUpdate.Name;
            Description = mutableUpdate.Description;
            Version = mutableUpdate.Version;
            Size = mutableUpdate.Size;
            ReleaseDate = mutableUpdate.ReleaseDate;
            IsDownloaded = mutableUpdate.IsDownloaded;
            IsBlocked = mutableUpdate.IsBlocked;
            // The flag has a different name on the mutable side: UseLaunchMessage becomes
            // ShowLaunchMessage.
            ShowLaunchMessage = mutableUpdate.UseLaunchMessage;
            LaunchMessage = mutableUpdate.LaunchMessage;
            IsIgccUpdate = mutableUpdate.IsIgccUpdate;
            DownloadUrl = mutableUpdate.DownloadUrl;
            VersionNoMask = mutableUpdate.VersionNoMask;
            ExtendedDetails = mutableUpdate.ExtendedDetails;
            ShowMessagePreExpand = mutableUpdate.ShowMessagePreExpand;
            PreExpandMessageTitle = mutableUpdate.PreExpandMessageTitle;
            PreExpandMessageContent = mutableUpdate.PreExpandMessageContent;
            InstallOptInLabel = mutableUpdate.InstallOptInLabel;
            // The list reference is shared, not copied, so later changes to the mutable update's
            // list also show here.
            AssociatedIdentifiers = mutableUpdate.AssociatedIdentifiers;
            IsHidden = mutableUpdate.IsHidden;
            HiddenDuration = mutableUpdate.HiddenDuration;
            HiddenUntil = mutableUpdate.HiddenUntil;
            PackageUrl = mutableUpdate.PackageUrl;
            IsBeta = mutableUpdate.IsBeta;
        }
    }
}
