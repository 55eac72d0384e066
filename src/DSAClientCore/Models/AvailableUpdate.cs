/*
 * Plain data holder for one update offered to the UI: identity, version, date and size,
 * description text, message and launch settings, a download link, and hide timing. It has no
 * behaviour, so every value is whatever the code that fills it sets.
 */
using Intel.DSA.CommonCore.Rules.Enums;

namespace DSAClientCore.Models
{
    public class AvailableUpdate
    {
        public int Id { get; set; }
        public string GroupId { get; set; }
        public string Name { get; set; }
        public string Version { get; set; }
        public string ReleaseDate { get; set; }
        /// <summary>
        /// FileSize is a long, so sizes beyond the int range fit.
        /// </summary>
        public long FileSize { get; set; }
        public string Description { get; set; }
        public string LongDescription { get; set; }
        public bool IsBlockedByDependency { get; set; }
        public bool PreviouslyDownloaded { get; set; }
        public PreExpandMessageType ShowMessagePreExpand { get; set; }
        public string PreExpandMessageTitle { get; set; }
        public string PreExpandMessageContent { get; set; }
        public string InstallOptInLabel { get; set; }
        public string DownloadUrl { get; set; }
        public bool ShowLaunchMessage { get; set; }
        public string LaunchMessage { get; set; }
        public bool IsIgccUpdate { get; set; }
        public string DcRecordUrl { get; set; }
        public string HiddenDuration { get; set; }
        public string HiddenUntil { get; set; }
        public bool IsBeta { get; set; }
    }
}
