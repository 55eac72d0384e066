/*
 * Device node for the UI, built into a tree through Children. System.Text.Json uses the
 * JsonConstructor because the list properties have no setters. Both constructors keep the same
 * rule: every list property is non-null, holding either the given list or a new empty one.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace DSAClientCore.Models
{
    /// <summary>
    /// A device, per the DSA worker's design
    /// </summary>
    public class DeviceDetails
    {
        public string Name { get; set; }
        /// <summary>
        /// Getter-only lists can still have items added; only the list reference is fixed after
        /// construction.
        /// </summary>
        public List<int> UpdateIds { get; }
        public int UpdateType { get; set; }
        public bool UpdateApplicable { get; set; }
        public bool UpToDate { get; set; }
        public bool NeedsUpdate { get; set; }
        public bool ShowMessage { get; set; }
        public string Message { get; set; }
        public string CurrentDriverVersion { get; set; }
        public List<Dictionary<string, string>> DriverProperties { get; }
        public List<Dictionary<string, string>> FirmwareProperties { get; }
        public List<Dictionary<string, string>> Properties { get; }
        public List<DriveDetails> Drives { get; }
        public List<DeviceDetails> Children { get; }

        public DeviceDetails()
        {
            this.UpdateIds = new List<int>();
            this.DriverProperties = new List<Dictionary<string, string>>();
            this.FirmwareProperties = new List<Dictionary<string, string>>();
            this.Properties = new List<Dictionary<string, string>>();
            this.Drives = new List<DriveDetails>();
            this.Children = new List<DeviceDetails>();
        }

        /// <summary>
        /// The serializer binds JSON properties to these parameters by name. CurrentDriverVersion
        /// has no parameter here, so, having a public setter, it is set after construction.
        /// </summary>
        [JsonConstructor]
        public DeviceDetails(string name, List<int> updateIds, int updateType, bool updateApplicable, bool upToDate, bool needsUpdate, bool showMessage, string message,
                List<Dictionary<string, string>> driverProperties, List<Dictionary<string, string>> firmwareProperties, List<Dictionary<string, string>> properties,
                List<DriveDetails> drives, List<DeviceDetails> children)
        {
            this.Name = name;
            // Keeps the non-null rule: for example, JSON without updateIds gives an empty
            // UpdateIds rather than null.
            this.UpdateIds = updateIds ?? new List<int>();
            this.UpdateType = updateType;
            this.UpdateApplicable = updateApplicable;
            this.UpToDate = upToDate;
            this.NeedsUpdate = needsUpdate;
            this.ShowMessage = showMessage;
            this.Message = message;
            this.DriverProperties = driverProperties ?? new List<Dictionary<string, string>>();
            this.FirmwareProperties = firmwareProperties ?? new List<Dictionary<string, string>>();
            this.Properties = properties ?? new List<Dictionary<string, string>>();
            this.Drives = drives ?? new List<DriveDetails>();
            this.Children = children ?? new List<DeviceDetails>();
        }
    }
}
