using Intel.DSA.CommonCore.Helpers;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Intel.DSA.CommonCore.Models.Telemetry
{
    /// <summary>
    /// Telemetry update details model
    /// </summary>
    public class TelemetryUpdateDetails
    {
        /// <summary>
        /// Both dates are held as parsed values. The string properties below are the form
        /// XmlSerializer reads and writes.
        /// </summary>
        private DateTime? _sourceDate;
        private DateTime? _previousDate;

        /// <summary>
        /// Source ID
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string SourceId { get; set; }

        /// <summary>
        /// Source version
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string SourceVersion { get; set; }

        /// <summary>
        /// Source date
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string SourceDate
        {
            // A null field gives null, which IsNullable writes as an xsi:nil element instead of
            // leaving the element out.
            get => _sourceDate != null ? Common.GetInvariantDateString((DateTime)_sourceDate) : null;
            // Parsing happens on assignment, including during deserialization. The getter
            // therefore returns the helper's re-formatted text, which may differ from the string
            // that was set.
            set => _sourceDate = value != null ? (DateTime?)Common.GetInvariantDate(value) : null;
        }

        /// <summary>
        /// Update file component type
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ComponentType { get; set; }

        /// <summary>
        /// File name
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string FileName { get; set; }

        /// <summary>
        /// File size
        /// </summary>
        public long FileSize { get; set; }

        /// <summary>
        /// Matched hardware device IDs
        /// </summary>
        [XmlIgnore]
        public List<string> MatchingHardware { get; set; }

        /// <summary>
        /// Matched software device IDs
        /// </summary>
        [XmlIgnore]
        public List<string> MatchingSoftware { get; set; }

        /// <summary>
        /// Additional match criteria
        /// </summary>
        [XmlIgnore]
        public List<string> AdditionalMatching { get; set; }

        /// <summary>
        /// Previous version
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string PreviousVersion { get; set; }

        /// <summary>
        /// Previous date
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string PreviousDate
        {
            // Follows the same null and parse rules as SourceDate.
            get => _previousDate != null ? Common.GetInvariantDateString((DateTime)_previousDate) : null;
            set => _previousDate = value != null ? (DateTime?)Common.GetInvariantDate(value) : null;
        }

        /// <summary>
        /// Update action
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Action { get; set; }

        /// <summary>
        /// Duration
        /// </summary>
        public long Duration { get; set; }

        /// <summary>
        /// Result
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Result { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public TelemetryUpdateDetails()
        {
            // XmlSerializer needs this parameterless constructor. The lists start empty so callers
            // can add matches without null checks. They are XmlIgnore, so they are never
            // serialized, and callers can still set them to null.
            MatchingHardware = new List<string>();
            MatchingSoftware = new List<string>();
            AdditionalMatching = new List<string>();
        }
    }
}
