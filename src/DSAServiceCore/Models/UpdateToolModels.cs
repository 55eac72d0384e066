using Intel.DSA.CommonCore.Enums;
using Intel.DSA.CommonCore.Helpers;
using Intel.DSA.CommonCore.Models.Telemetry;
using Intel.DSA.CommonCore.Rules.Enums;
using Intel.DSA.CommonCore.Rules.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace DSAServiceCore.Models
{
    /// <summary>
    /// A mutable Update container that provides an object of Update upon invoking GetImmutableObject()
    /// Used to give ONLY the required mutable parameters that the VM needs to modify
    ///
    /// These c-tors and properties are grouped in regions based on tool usage
    /// </summary>
    public class MutableUpdate
    {
        public int Id { get; set; }

        /// <summary>
        /// Identifier for an arbitrary group of related configurations.
        /// This mirrors the configuration data's GroupId.
        /// </summary>
        public string GroupId { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string Version { get; set; }

        public long Size { get; set; }

        public string ReleaseDate { get; set; }

        public bool IsDownloaded { get; set; }

        /// <summary>
        /// True if the tool doesn't meet all of the requirements to proceed with this update.
        /// Ex. Installing is blocked if the tool doesn't have administrative privileges.
        /// </summary>
        public bool IsBlocked { get; set; }

        public bool UseLaunchMessage { get; set; }

        /// <summary>
        /// A non-localized message from the configuration data intended for internal log information or to be displayed to the user as a "pop-up" message when the tool is launched.
        /// </summary>
        public string LaunchMessage { get; set; }

        public bool IsIgccUpdate { get; set; }

        public bool IsBeta { get; set; }

        public bool AllowSilentInstallation { get; set; }

        #region Download

        /// <summary>
        /// URL where the file can be downloaded.
        /// </summary>
        public string DownloadUrl { get; set; }

        /// <summary>
        /// Version number without masking applied.
        /// Can be used to compare to installed component versions.
        /// </summary>
        public string VersionNoMask { get; set; }

        /// <summary>
        /// Extra details about this version in this format:
        /// Extra details : (x.x kB)
        /// Ex. AV Signature File,Enhanced User Engine : (1 kB)
        /// </summary>
        public string ExtendedDetails { get; set; }

        public string FileName { get; set; }

        /// <summary>
        /// Hash of the file.
        /// </summary>
        public string Hash { get; set; }

        /// <summary>
        /// Indicates whether to display an informational pre-expand message.
        /// It can only be set by the manifest service.
        /// </summary>
        public PreExpandMessageType ShowMessagePreExpand { get; set; }

        /// <summary>
        /// Optional localized message to display when showMessagePreExpand is true.
        /// It can only be set by the manifest service.
        /// </summary>
        public string PreExpandMessageTitle { get; set; }

        /// <summary>
        /// Optional localized message to display when showMessagePreExpand is true.
        /// It can only be set by the manifest service.
        /// </summary>
        public string PreExpandMessageContent { get; set; }

        /// <summary>
        /// Optional localized message to serve as a label for an opt-in checkbox that controls automatic installation.
        /// </summary>
        public string InstallOptInLabel { get; set; }

        #endregion Download

        #region Install

        /// <summary>
        /// True if the installation requires a system reboot.
        /// </summary>
        public bool ForceReboot { get; set; }

        /// <summary>
        /// The installation status of the package.
        /// </summary>
        public InstallationStatus InstallationStatus { get; set; }

        /// <summary>
        /// Additional options that will be invoked with the package when installing.
        /// </summary>
        public string InstallOptions { get; set; }

        #endregion Install

        #region Telemetry

        /// <summary>
        /// The display date for this configuration.
        /// </summary>
        public string TelemetryReleaseDate { get; set; }

        /// <summary>
        /// The driver/component manufacturer (we send 'Intel') and the value from computation.
        /// </summary>
        public string TelemetryComponentType { get; set; }

        /// <summary>
        /// The installed version for this component, or string.Empty if not applicable.
        /// </summary>
        public string TelemetryInstalledVersion { get; set; }

        /// <summary>
        /// The installed date for this component, or string.Empty if not applicable.
        /// </summary>
        public string TelemetryInstalledDate { get; set; }

        /// <summary>
        /// Overrrides the telemetry actionName with this one instead for download if set.
        /// </summary>
        public TelemetryEventUpdateAction TelemetryDownloadAction { get; set; }

        /// <summary>
        /// Overrrides the telemetry actionName with this one instead for install if set.
        /// </summary>
        public TelemetryEventUpdateAction TelemetryInstallAction { get; set; }

        /// <summary>
        /// A list of hardware IDs that match on this system for this update.
        /// </summary>
        public List<string> TelemetryMatchingHardware { get; private set; }

        /// <summary>
        /// A list of software versions that match on this system for this update.
        /// </summary>
        public List<string> TelemetryMatchingSoftware { get; private set; }

        /// <summary>
        /// An arbitrary list of all additional match criteria used for this update.
        /// </summary>
        public List<string> TelemetryAdditionalMatching { get; private set; }

        #endregion Telemetry

        #region Misc

        /// <summary>
        /// A set of unsupported HardwareIds/DeviceInstanceId/VendorIds/ProductInstanceId strings.
        /// </summary>
        public List<string> AssociatedIdentifiers { get; set; }

        /// <summary>
        /// True if the workflow hides this update from the user, otherwise false.
        /// </summary>
        public bool IsHidden { get; set; }

        /// <summary>
        /// The duration from now to hide this update from the user.
        /// The tool will decode each supported duration field from this string to interpret it, e.g P1M2W will hide for 1 month and 2 weeks.
        /// If this is set, the service will calculate hiddenUntil for the tool before passing along the update.
        ///
        /// Supported ISO 8601 format: PnYnMnDTnHnMnS
        /// Supported duration fields for this tool only: Months (PnM) and weeks (PnW).
        ///
        /// Format specification:
        /// - P is duration designator (for period).
        /// - nM is the number of months.
        /// - nW is the number of weeks.
        /// - Other fields omitted because the manifest schema allows for them but the tool does not support them.
        /// </summary>
        public string HiddenDuration { get; set; }

        /// <summary>
        /// The date and time in UTC, if set.
        /// </summary>
        public string HiddenUntil { get; set; }

        /// <summary>
        /// This is internal, so only code in this assembly can read or set the configuration's
        /// version.
        /// </summary>
        internal string ConfigurationVersion { get; set; }

        /// <summary>
        /// URL to package definition
        /// </summary>
        public string PackageUrl { get; set; }

        public InstallMode InstallMode { get; set; }

        public InstallKind InstallKind { get; set; }

        public ComponentCategory ComponentCategory { get; set; }

        public List<RegistryChange> RegistryChanges { get; set; }

        #endregion Misc

        public bool? LastDownloadSuccessful { get; set; }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public MutableUpdate()
        {
            // These lists have private setters, so this is the only place outside the other
            // constructors where they get created. Every factory method that adds to them relies
            // on it.
            TelemetryMatchingHardware = new List<string>();
            TelemetryMatchingSoftware = new List<string>();
            TelemetryAdditionalMatching = new List<string>();
            AssociatedIdentifiers = new List<string>();
            // InstallMode is set explicitly. Every factory and constructor here starts from
            // InstallMode.Default unless it copies a value from an existing UpdateInstall.
            InstallMode = InstallMode.Default;
        }

        /// <summary>
        /// Creates a default driver update.
        /// </summary>
        public static MutableUpdate CreateDriverUpdate(SoftwareConfiguration configuration, string version, string versionNoMask, string localizedReleaseDate, bool isDownloaded, string firstHardwareId, ComponentCategory componentCategory)
        {
            // The object initializer runs after the parameterless constructor. The telemetry lists
            // therefore already exist when the Add below is called, which matters because their
            // setters are private and cannot be assigned here.
            MutableUpdate update = new MutableUpdate
            {
                Id = configuration.Id,
                GroupId = configuration.GroupId,
                Name = configuration.Name,
                Description = configuration.Details,
                Version = version,
                Size = configuration.PickedFile.Size,
                ReleaseDate = localizedReleaseDate,
                IsDownloaded = isDownloaded,
                DownloadUrl = configuration.PickedFile.Url,
                VersionNoMask = versionNoMask,
                ExtendedDetails = configuration.ExtendedDetails,
                FileName = configuration.PickedFile.Name,
                Hash = configuration.PickedFile.Hash,
                ForceReboot = configuration.ForceReboot,
                InstallOptions = configuration.InstallOptions,
                ConfigurationVersion = configuration.Version,
                PackageUrl = configuration.Url,
                ComponentCategory = componentCategory,
                IsBeta = configuration.IsBeta,
                AllowSilentInstallation = configuration.AllowSilentInstallation,
                TelemetryReleaseDate = Common.GetInvariantDateString(configuration.DisplayReleaseDate),
                TelemetryComponentType = componentCategory.ToString("D"),
                InstallMode = InstallMode.Default,
                InstallKind = InstallKind.Driver
            };

            // The id is added without a check, so a null firstHardwareId becomes a null entry in
            // the list.
            update.TelemetryMatchingHardware.Add(firstHardwareId);
            return update;
        }

        /// <summary>
        /// This constructor does not chain to the parameterless one, so it repeats that
        /// constructor's list and InstallMode setup below. A new default added there must also be
        /// added here, or it stays null on this path.
        /// </summary>
        public MutableUpdate(SoftwareConfiguration configuration, string version, string versionNoMask, string localizedReleaseDate, bool isDownloaded, ComponentCategory componentCategory, InstallKind installKind)
        {
            Id = configuration.Id;
            GroupId = configuration.GroupId;
            Name = configuration.Name;
            Description = configuration.Details;
            Version = version;
            Size = configuration.PickedFile.Size;
            ReleaseDate = localizedReleaseDate;
            IsDownloaded = isDownloaded;
            DownloadUrl = configuration.PickedFile.Url;
            VersionNoMask = versionNoMask;
            ExtendedDetails = configuration.ExtendedDetails;
            FileName = configuration.PickedFile.Name;
            Hash = configuration.PickedFile.Hash;
            ForceReboot = configuration.ForceReboot;
            InstallOptions = configuration.InstallOptions;
            ConfigurationVersion = configuration.Version;
            PackageUrl = configuration.Url;
            ComponentCategory = componentCategory;
            IsBeta = configuration.IsBeta;
            AllowSilentInstallation = configuration.AllowSilentInstallation;
            TelemetryReleaseDate = Common.GetInvariantDateString(configuration.DisplayReleaseDate);
            // Format "D" writes the enum's underlying number, not its name. A member with value 3
            // becomes "3", and an undefined value is still written as its number.
            TelemetryComponentType = componentCategory.ToString("D");
            TelemetryMatchingHardware = new List<string>();
            TelemetryMatchingSoftware = new List<string>();
            TelemetryAdditionalMatching = new List<string>();
            AssociatedIdentifiers = new List<string>();
            InstallMode = InstallMode.Default;
            InstallKind = installKind;
        }


        /// <summary>
        /// Size, DownloadUrl, FileName, Hash and Description are not set here and keep their
        /// defaults. IsDownloaded stays false. Name comes from the detected device rather than from
        /// the configuration.
        /// </summary>
        public static MutableUpdate CreateFirmwareUpdate(SoftwareConfiguration ssdFirmwareConfiguration, DetectedIntelSsd detectedIntelSsd, string version, string versionNoMask, string localizedReleaseDate, ComponentCategory componentCategory)
        {
            var update = new MutableUpdate
            {
                Id = ssdFirmwareConfiguration.Id,
                GroupId = ssdFirmwareConfiguration.GroupId,
                Name = detectedIntelSsd.DeviceNameDisplay,
                Version = version,
                ReleaseDate = localizedReleaseDate,
                VersionNoMask = versionNoMask,
                UseLaunchMessage = true,
                ConfigurationVersion = ssdFirmwareConfiguration.Version,
                PackageUrl = ssdFirmwareConfiguration.Url,
                ComponentCategory = componentCategory,
                IsBeta = ssdFirmwareConfiguration.IsBeta,
                AllowSilentInstallation = ssdFirmwareConfiguration.AllowSilentInstallation,
                TelemetryInstalledVersion = detectedIntelSsd.InstalledFirmwareVersion,
                TelemetryReleaseDate = Common.GetInvariantDateString(ssdFirmwareConfiguration.DisplayReleaseDate),
                TelemetryComponentType = componentCategory.ToString("D"),
                InstallMode = InstallMode.Default,
                InstallKind = InstallKind.Firmware
            };

            // An exception from GetModel is swallowed, so a device whose model cannot be read
            // still yields an update. TelemetryMatchingHardware then stays empty.
            try
            {
                // GetModel is called inside the try, so its failure affects only the hardware
                // list, not the rest of the update.
                update.TelemetryMatchingHardware.Add(detectedIntelSsd.GetModel());
            }
            catch
            {
            }

            // This dereferences detectedIntelSsd.Device with no guard, unlike the GetModel call
            // above.
            update.AssociatedIdentifiers.Add(detectedIntelSsd.Device.DeviceId);
            return update;
        }

        /// <summary>
        /// This builds a mutable copy of an UpdateInstall so values can be changed and a new
        /// immutable object produced. ShowLaunchMessage maps onto UseLaunchMessage.
        /// </summary>
        public MutableUpdate(UpdateInstall updateToInstall)
        {
            Id = updateToInstall.Id;
            GroupId = updateToInstall.GroupId;
            Name = updateToInstall.Name;
            Description = updateToInstall.Description;
            Version = updateToInstall.Version;
            Size = updateToInstall.Size;
            ReleaseDate = updateToInstall.ReleaseDate;
            IsDownloaded = updateToInstall.IsDownloaded;
            IsBlocked = updateToInstall.IsBlocked;
            UseLaunchMessage = updateToInstall.ShowLaunchMessage;
            LaunchMessage = updateToInstall.LaunchMessage;
            IsIgccUpdate = updateToInstall.IsIgccUpdate;
            DownloadUrl = updateToInstall.DownloadUrl;
            VersionNoMask = updateToInstall.VersionNoMask;
            ExtendedDetails = updateToInstall.ExtendedDetails;
            FileName = updateToInstall.FileName;
            Hash = updateToInstall.Hash;
            ShowMessagePreExpand = updateToInstall.ShowMessagePreExpand;
            PreExpandMessageTitle = updateToInstall.PreExpandMessageTitle;
            PreExpandMessageContent = updateToInstall.PreExpandMessageContent;
            InstallOptInLabel = updateToInstall.InstallOptInLabel;
            ForceReboot = updateToInstall.ForceReboot;
            InstallationStatus = updateToInstall.InstallationStatus;
            InstallOptions = updateToInstall.InstallOptions;
            // AssociatedIdentifiers is assigned, not copied. This instance and the UpdateInstall
            // share one list, and adding to either changes both.
            AssociatedIdentifiers = updateToInstall.AssociatedIdentifiers;
            IsHidden = updateToInstall.IsHidden;
            HiddenDuration = updateToInstall.HiddenDuration;
            HiddenUntil = updateToInstall.HiddenUntil;
            ConfigurationVersion = updateToInstall.ConfigurationVersion;
            PackageUrl = updateToInstall.PackageUrl;
            ComponentCategory = updateToInstall.ComponentCategory;
            IsBeta = updateToInstall.IsBeta;
            AllowSilentInstallation = updateToInstall.AllowSilentInstallation;
            LastDownloadSuccessful = updateToInstall.LastDownloadSuccessful;
            TelemetryReleaseDate = updateToInstall.TelemetryReleaseDate;
            TelemetryComponentType = updateToInstall.TelemetryComponentType;
            TelemetryInstalledVersion = updateToInstall.TelemetryInstalledVersion;
            TelemetryInstalledDate = updateToInstall.TelemetryInstalledDate;
            TelemetryDownloadAction = updateToInstall.TelemetryDownloadAction;
            TelemetryInstallAction = updateToInstall.TelemetryInstallAction;
            // The three telemetry lists are copied into new lists, so later edits on this mutable
            // instance do not change the UpdateInstall it came from. The List constructor throws
            // if a source collection is null.
            TelemetryMatchingHardware = new List<string>(updateToInstall.TelemetryMatchingHardware);
            TelemetryMatchingSoftware = new List<string>(updateToInstall.TelemetryMatchingSoftware);
            TelemetryAdditionalMatching = new List<string>(updateToInstall.TelemetryAdditionalMatching);

            InstallMode = updateToInstall.InstallMode;
            InstallKind = updateToInstall.InstallKind;
            // RegistryChanges is shared by reference in the same way, so edits to the list are
            // seen through both objects.
            RegistryChanges = updateToInstall.RegistryChanges;
        }

        /// <summary>
        /// Unlike CreateDriverUpdate, nothing is added to TelemetryMatchingHardware. The
        /// AssociatedIdentifiers list created by the parameterless constructor is replaced with
        /// another empty list.
        /// </summary>
        public static MutableUpdate CreateBiosUpdate(SoftwareConfiguration configuration, string version, string versionNoMask, string localizedReleaseDate, bool isDownloaded, ComponentCategory componentCategory)
        {
            return new MutableUpdate
            {
                Id = configuration.Id,
                GroupId = configuration.GroupId,
                Name = configuration.Name,
                Description = configuration.Details,
                Version = version,
                Size = configuration.PickedFile.Size,
                ReleaseDate = localizedReleaseDate,
                IsDownloaded = isDownloaded,
                DownloadUrl = configuration.PickedFile.Url,
                VersionNoMask = versionNoMask,
                ExtendedDetails = configuration.ExtendedDetails,
                AssociatedIdentifiers = new List<string>(),
                PackageUrl = configuration.Url,
                IsBeta = configuration.IsBeta,
                AllowSilentInstallation = configuration.AllowSilentInstallation,
                Hash = configuration.PickedFile.Hash,
                FileName = configuration.PickedFile.Name,
                TelemetryReleaseDate = Common.GetInvariantDateString(configuration.DisplayReleaseDate),
                TelemetryComponentType = componentCategory.ToString("D"),
                ForceReboot = configuration.ForceReboot,
                InstallOptions = configuration.InstallOptions,
                ConfigurationVersion = configuration.Version,
                InstallMode = InstallMode.Default,
                ComponentCategory = componentCategory,
                InstallKind = InstallKind.Bios
            };
        }

        /// <summary>
        /// IsDownloaded is always false for this kind, whatever the download state.
        /// TelemetryMatchingHardware is left empty.
        /// </summary>
        public static MutableUpdate CreateRulesSoftwareUpdate(SoftwareConfiguration configuration, string version, string versionNoMask, string localizedReleaseDate, ComponentCategory componentCategory)
        {
            return new MutableUpdate
            {
                Id = configuration.Id,
                GroupId = configuration.GroupId,
                Name = configuration.Name,
                Description = configuration.Details,
                Version = version,
                Size = configuration.PickedFile.Size,
                ReleaseDate = localizedReleaseDate,
                IsDownloaded = false,
                DownloadUrl = configuration.PickedFile.Url,
                VersionNoMask = versionNoMask,
                ExtendedDetails = configuration.ExtendedDetails,
                AssociatedIdentifiers = new List<string>(),
                PackageUrl = configuration.Url,
                IsBeta = configuration.IsBeta,
                AllowSilentInstallation = configuration.AllowSilentInstallation,
                Hash = configuration.PickedFile.Hash,
                FileName = configuration.PickedFile.Name,
                TelemetryReleaseDate = Common.GetInvariantDateString(configuration.DisplayReleaseDate),
                TelemetryComponentType = componentCategory.ToString("D"),
                ForceReboot = configuration.ForceReboot,
                InstallOptions = configuration.InstallOptions,
                ConfigurationVersion = configuration.Version,
                InstallMode = InstallMode.Default,
                ComponentCategory = componentCategory,
                InstallKind = InstallKind.Software
            };
        }
    }
    /// <summary>
    /// Only members marked DataMember are part of the serialized form. A new property needs the
    /// attribute to travel with the object.
    /// </summary>
    [DataContract]
    public class UpdateDownload : Update
    {
        [DataMember]
        public string FileName { get; private set; }

        [DataMember]
        public string Hash { get; private set; }

        [DataMember]
        public string TelemetryReleaseDate { get; private set; }

        [DataMember]
        public string TelemetryComponentType { get; private set; }

        [DataMember]
        public string TelemetryInstalledVersion { get; private set; }

        [DataMember]
        public string TelemetryInstalledDate { get; private set; }

        /// <summary>
        /// Unlike the other telemetry members, this setter is public, so the download action can be
        /// changed after construction.
        /// </summary>
        [DataMember]
        public TelemetryEventUpdateAction TelemetryDownloadAction { get; set; }

        [DataMember]
        public ReadOnlyCollection<string> TelemetryMatchingHardware { get; private set; }

        [DataMember]
        public ReadOnlyCollection<string> TelemetryMatchingSoftware { get; private set; }

        [DataMember]
        public ReadOnlyCollection<string> TelemetryAdditionalMatching { get; private set; }

        /// <summary>
        /// IgnoreDataMember keeps this out of the data contract. A deserialized instance always has
        /// null here, whatever the sender held.
        /// </summary>
        [IgnoreDataMember]
        public bool? LastDownloadSuccessful { get; set; }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public UpdateDownload(SoftwareConfiguration configuration, string version, string versionNoMask,
            string localizedReleaseDate, bool isDownloaded, ComponentCategory componentCategory) :
            base(configuration, version, versionNoMask, localizedReleaseDate, isDownloaded)
        {
            // TelemetryInstalledVersion and TelemetryInstalledDate are not set by this constructor
            // and stay null.
            Hash = configuration.PickedFile.Hash;
            FileName = configuration.PickedFile.Name;
            TelemetryReleaseDate = Common.GetInvariantDateString(configuration.DisplayReleaseDate);
            TelemetryComponentType = componentCategory.ToString("D");
            // These start as empty read-only collections rather than null, so callers can
            // enumerate them on this path.
            TelemetryMatchingHardware = new ReadOnlyCollection<string>(new List<string>());
            TelemetryMatchingSoftware = new ReadOnlyCollection<string>(new List<string>());
            TelemetryAdditionalMatching = new ReadOnlyCollection<string>(new List<string>());
        }

        /// <summary>
        /// With a null mutableUpdate, only the base constructor runs. All properties set below,
        /// including the three read-only collections, then stay null.
        /// </summary>
        internal UpdateDownload(MutableUpdate mutableUpdate)
                : base(mutableUpdate)
        {
            // The base constructor receives mutableUpdate before this check, so the check only
            // guards the assignments in this class.
            if (mutableUpdate == null)
                return;

            Hash = mutableUpdate.Hash;
            FileName = mutableUpdate.FileName;
            LastDownloadSuccessful = mutableUpdate.LastDownloadSuccessful;
            TelemetryReleaseDate = mutableUpdate.TelemetryReleaseDate;
            TelemetryComponentType = mutableUpdate.TelemetryComponentType;
            TelemetryInstalledVersion = mutableUpdate.TelemetryInstalledVersion;
            TelemetryInstalledDate = mutableUpdate.TelemetryInstalledDate;
            TelemetryDownloadAction = mutableUpdate.TelemetryDownloadAction;
            // ReadOnlyCollection wraps the list it is given rather than copying it. Strings added
            // later to the MutableUpdate's telemetry lists will therefore appear in this object as
            // well.
            TelemetryMatchingHardware = new ReadOnlyCollection<string>(mutableUpdate.TelemetryMatchingHardware);
            TelemetryMatchingSoftware = new ReadOnlyCollection<string>(mutableUpdate.TelemetryMatchingSoftware);
            TelemetryAdditionalMatching = new ReadOnlyCollection<string>(mutableUpdate.TelemetryAdditionalMatching);
        }
    }

    [DataContract]
    public class UpdateInstall : UpdateDownload
    {
        [DataMember]
        public bool ForceReboot { get; private set; }

        [DataMember]
        public InstallationStatus InstallationStatus { get; set; }

        [DataMember]
        public string InstallOptions { get; private set; }

        [DataMember]
        public string ConfigurationVersion { get; private set; }

        [DataMember]
        public TelemetryEventUpdateAction TelemetryInstallAction { get; set; }

        [DataMember]
        public InstallMode InstallMode { get; set; }

        [DataMember]
        public ComponentCategory ComponentCategory { get; set; }

        [DataMember]
        public InstallKind InstallKind { get; set; }

        [DataMember]
        public List<RegistryChange> RegistryChanges { get; set; }

        [DataMember]
        public bool AllowSilentInstallation { get; set; }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public UpdateInstall(SoftwareConfiguration configuration, string version, string versionNoMask,
            string localizedReleaseDate, bool isDownloaded, ComponentCategory componentCategory, List<RegistryChange> registryChanges) :
            base(configuration, version, versionNoMask, localizedReleaseDate, isDownloaded, componentCategory)
        {
            ForceReboot = configuration.ForceReboot;
            InstallOptions = configuration.InstallOptions;
            ConfigurationVersion = configuration.Version;
            InstallMode = InstallMode.Default;
            ComponentCategory = componentCategory;
            InstallKind = InstallKind.Reg;
            RegistryChanges = registryChanges;
            AllowSilentInstallation = configuration.AllowSilentInstallation;
        }

        /// <summary>
        /// This constructor is public while the UpdateDownload constructor taking a MutableUpdate
        /// is internal.
        /// </summary>
        public UpdateInstall(MutableUpdate mutableUpdate) : base(mutableUpdate)
        {
            // A null mutableUpdate leaves every property of this class at its default, the same as
            // in the base class.
            if (mutableUpdate == null)
                return;

            ForceReboot = mutableUpdate.ForceReboot;
            InstallationStatus = mutableUpdate.InstallationStatus;
            InstallOptions = mutableUpdate.InstallOptions;
            ConfigurationVersion = mutableUpdate.ConfigurationVersion;
            TelemetryInstallAction = mutableUpdate.TelemetryInstallAction;
            InstallMode = mutableUpdate.InstallMode;
            ComponentCategory = mutableUpdate.ComponentCategory;
            InstallKind = mutableUpdate.InstallKind;
            RegistryChanges = mutableUpdate.RegistryChanges;
            AllowSilentInstallation = mutableUpdate.AllowSilentInstallation;
        }

        /// <summary>
        /// RegistryChanges is not set here and stays null, unlike in the public constructor above.
        /// </summary>
        internal UpdateInstall(SoftwareConfiguration configuration, string version, string versionNoMask, string localizedReleaseDate, bool isDownloaded, ComponentCategory componentCategory, InstallKind installKind)
            : base(configuration, version, versionNoMask, localizedReleaseDate, isDownloaded, componentCategory)
        {
            ForceReboot = configuration.ForceReboot;
            InstallOptions = configuration.InstallOptions;
            ConfigurationVersion = configuration.Version;
            InstallMode = InstallMode.Default;
            ComponentCategory = componentCategory;
            InstallKind = installKind;
            AllowSilentInstallation = configuration.AllowSilentInstallation;
        }
    }
}
