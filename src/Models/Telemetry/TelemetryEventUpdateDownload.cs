/*
 * Download event for one update. The constructor gives the event a fresh GUID as its AssociationId
 * and expands the update's three matching lists into detail sub-events that carry that id.
 * SubEvents is XmlIgnore, so the details are not part of this event's XML, and the shared id is
 * what ties them together.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Intel.DSA.CommonCore.Models.Telemetry
{
    [XmlRoot("DSAUpdateDownloadEvent", Namespace = "https://www.intel.com")]
    public class TelemetryEventUpdateDownload : TelemetryEventBase
    {
        public TelemetryUpdateDetails Details
        {
            get;
            set;
        }

        [XmlElement(IsNullable = true)]
        public string AssociationId { get; set; }

        [XmlIgnore]
        public List<TelemetryEventUpdateDetail> SubEvents { get; set; }


        public TelemetryEventUpdateDownload() : base()
        {

        }

        public TelemetryEventUpdateDownload(TelemetryUpdateDetails details, string version) : base(version)
        {
            EventId = TelemetryEventIds.UpdateDownload;
            Details = details;
            // A new id is made on every construction, so two events for the same update never
            // share sub-events.
            AssociationId = Guid.NewGuid().ToString();
            SubEvents = new List<TelemetryEventUpdateDetail>();

            // Details and all three lists must be non-null or these loops throw. The order is
            // hardware, then software, then additional, so 2 hardware items and 1 additional item
            // give Hardware, Hardware, Additional.
            foreach (string matchingHardware in Details.MatchingHardware)
            {
                SubEvents.Add(new TelemetryEventUpdateDetail(matchingHardware, AssociationId, "Hardware"));
            }

            foreach(string matchingSoftware in Details.MatchingSoftware)
            {
                SubEvents.Add(new TelemetryEventUpdateDetail(matchingSoftware, AssociationId, "Software"));
            }

            foreach(string matchingAdditional in Details.AdditionalMatching)
            {
                SubEvents.Add(new TelemetryEventUpdateDetail(matchingAdditional, AssociationId, "Additional"));
            }
        }
    }
}
