/*
 * Holds one driver's details for telemetry XML and normalises text as it is set. Each text setter
 * except Key strips newlines and truncates to its own limit. The release date is kept as a
 * DateTime? and converted to and from text through the shared invariant-date helpers. Properties
 * starts as an empty list, so entries can be added straight after construction.
 */
using Intel.DSA.CommonCore.Helpers;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Intel.DSA.CommonCore.Models.Telemetry
{
    public class TelemetryDriverDetails
    {
        private string _description;
        private string _manufacturer;
        private string _version;
        private DateTime? _releaseDate;

        /// <summary>
        /// IsNullable makes XmlSerializer write a nil element for null instead of leaving the
        /// element out.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Key
        {
            get;
            set;
        }

        [XmlElement(IsNullable = true)]
        public string Description
        {
            get => _description;
            set => _description = value?.RemoveNewLines().Truncate(100);
        }

        [XmlElement(IsNullable = true)]
        public string Manufacturer
        {
            get => _manufacturer;
            set => _manufacturer = value?.RemoveNewLines().Truncate(40);
        }

        [XmlElement(IsNullable = true)]
        public string Version
        {
            get => _version;
            set => _version = value?.RemoveNewLines().Truncate(20);
        }

        [XmlElement(IsNullable = true)]
        public string ReleaseDate
        {
            // Null in gives null out. Otherwise the text is parsed once in the setter, and the
            // getter rebuilds it from the stored date, not from the text that was set.
            get => _releaseDate == null ? null : Common.GetInvariantDateString(_releaseDate.Value);
            set => _releaseDate = (value == null ? (DateTime?)null : Common.GetInvariantDate(value));
        }

        public uint DriverStatus
        {
            get;
            set;
        }

        public List<TelemetryProperty> Properties
        {
            get;
            set;
        }


        public TelemetryDriverDetails()
        {
            Properties = new List<TelemetryProperty>();
        }
    }
}
