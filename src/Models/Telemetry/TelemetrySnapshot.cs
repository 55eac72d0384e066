/*
 * Snapshot of the machine for telemetry: system, motherboard and BIOS identity strings, a locale,
 * a capture time, and lists of device and application details. Text setters strip newlines and
 * truncate to per-field limits. The BIOS date is converted to and from text through the
 * invariant-date helpers. Both lists start empty so they can be filled after construction.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;
using Intel.DSA.CommonCore.Controllers.Telemetry;
using Intel.DSA.CommonCore.Helpers;

namespace Intel.DSA.CommonCore.Models.Telemetry
{
    [XmlRoot("DSASnapshot", Namespace = "https://www.intel.com")]
    public class TelemetrySnapshot : TelemetryBase
    {
        /// <summary>
        /// Fixed at construction and readonly, so no setter or deserialization can change it.
        /// </summary>
        private readonly DateTime _timestamp;
        private string _locale;
        private string _systemManufacturer;
        private string _systemModel;
        private string _motherboardManufacturer;
        private string _motherboardModel;
        private string _motherboardVersion;
        private string _biosVersionRaw;
        private string _biosVersionDisplay;
        private DateTime? _biosDate;

        [XmlElement(IsNullable = true)]
        public string Timestamp
        {
            // Formatted with the controller's XML timestamp format and the invariant culture, so
            // the text does not depend on the machine's regional settings.
            get => _timestamp.ToString(TelemetryController.XML_TIMESTAMP_FORMAT, CultureInfo.InvariantCulture);
            // The empty setter is there because XmlSerializer only writes read/write properties. A
            // Timestamp read from XML is discarded, so a deserialized snapshot reports its own
            // creation time.
            set { }
        }

        [XmlElement(IsNullable = true)]
        public string Locale
        {
            get => _locale;
            set => _locale = value?.RemoveNewLines().Truncate(10);
        }

        [XmlElement(IsNullable = true)]
        public string SystemManufacturer
        {
            get => _systemManufacturer;
            set => _systemManufacturer = value?.RemoveNewLines().Truncate(40);
        }

        [XmlElement(IsNullable = true)]
        public string SystemModel
        {
            get => _systemModel;
            set => _systemModel = value?.RemoveNewLines().Truncate(40);
        }

        [XmlElement(IsNullable = true)]
        public string MotherboardManufacturer
        {
            get => _motherboardManufacturer;
            set => _motherboardManufacturer = value?.RemoveNewLines().Truncate(40);
        }

        [XmlElement(IsNullable = true)]
        public string MotherboardModel
        {
            get => _motherboardModel;
            set => _motherboardModel = value?.RemoveNewLines().Truncate(40);
        }

        [XmlElement(IsNullable = true)]
        public string MotherboardVersion
        {
            get => _motherboardVersion;
            set => _motherboardVersion = value?.RemoveNewLines().Truncate(25);
        }

        /// <summary>
        /// A plain bool, so it is always written and defaults to false.
        /// </summary>
        public bool IsIntelSystem
        {
            get;
            set;
        }

        [XmlElement(IsNullable = true)]
        public string IntelSystemId
        {
            get;
            set;
        }

        [XmlElement(IsNullable = true)]
        public string BIOSVersionRaw
        {
            get => _biosVersionRaw;
            set => _biosVersionRaw = value?.RemoveNewLines().Truncate(25);
        }

        [XmlElement(IsNullable = true)]
        public string BIOSVersionDisplay
        {
            get => _biosVersionDisplay;
            set => _biosVersionDisplay = value?.RemoveNewLines().Truncate(25);
        }

        [XmlElement(IsNullable = true)]
        public string BIOSDate
        {
            get => _biosDate == null ? null : Common.GetInvariantDateString(_biosDate.Value);
            // Same handling as the driver release date: null stays null, otherwise the text is
            // parsed on set and re-formatted on get.
            set => _biosDate = value == null ? (DateTime?)null : Common.GetInvariantDate(value);
        }

        public List<TelemetryDeviceDetails> Devices
        {
            get;
            set;
        }

        public List<TelemetryApplicationDetails> Applications
        {
            get;
            set;
        }


        public TelemetrySnapshot() : base()
        {
            // Local time, not UTC.
            _timestamp = DateTime.Now;

            Devices = new List<TelemetryDeviceDetails>();
            Applications = new List<TelemetryApplicationDetails>();
        }
    }
}
