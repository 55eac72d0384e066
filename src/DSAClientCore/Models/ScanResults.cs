/*
 * Aggregate state sent to the UI as JSON. ToString serializes the whole object graph, including
 * updates, history, progress, messages and inventory, and FromJson rebuilds it. Nested types such
 * as Category and DeviceDetails rely on their JsonConstructor so their getter-only lists survive
 * the round trip.
 */
using System.Collections.Generic;
using System.Text.Json;

namespace DSAClientCore.Models
{
    /// <summary>
    /// This is the object that we serialize to JSON for the UI to display state
    /// </summary>
    public class ScanResults
    {
        public bool FromCache { get; set; }
        public bool AutoStartInstall { get; set; }
        public List<int> AutoStartAvailableUpdateIds { get; set; }
        public bool AnyApplicableSoftware { get; set; }
        public string ManufacturerName { get; set; }
        public string ManufacturerSupportLink { get; set; }
        public string ManufacturerSoftwareLink { get; set; }
        public string LastUpdatedDate { get; set; }
        public List<AvailableUpdate> AvailableUpdates { get; set; }
        public List<AvailableUpdate> HiddenUpdates { get; set; }
        public List<InstallHistoryEntry> InstallHistory { get; set; }
        public List<DownloadStatus> DownloadProgress { get; set; }
        public List<InstallStatus> InstallProgress { get; set; }
        public int TotalInstallHistoryPages { get; set; }
        public List<UiMessage> Messages { get; set; }
        public List<UiMessage> HiddenMessages { get; set; }
        public ThisPc ThisPc { get; set; }
        public DevicesAndDrivers DevicesAndDrivers { get; set; }
        public List<IntelSoftware> IntelSoftware { get; set; }
        public bool IsSelfUpdating { get; set; }
        public bool IsWaitingForReboot { get; set; }

        /// <summary>
        /// Uses default options, so property names are written exactly as declared.
        /// </summary>
        public override string ToString() => JsonSerializer.Serialize(this);

        public static ScanResults FromJson(string json)
        {
            ScanResults retval = null;
            // Null, empty or whitespace-only input returns null instead of throwing, so callers
            // must check for null.
            if (!string.IsNullOrWhiteSpace(json))
            {
                // Case-insensitive matching lets a JSON name such as "fromCache" bind to
                // FromCache.
                JsonSerializerOptions jsonOptions = new JsonSerializerOptions()
                {
                    PropertyNameCaseInsensitive = true
                };
                // Malformed JSON throws JsonException here, because nothing in this method catches
                // it.
                retval = JsonSerializer.Deserialize<ScanResults>(json, jsonOptions);
            }
            return retval;
        }
    }
}
