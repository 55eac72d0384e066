/*
 * One matched item from an update download or install event, linked back to its parent by
 * AssociationId and labelled by MatchingType. The parametered constructor passes a null version to
 * the base and sets EventId to UpdateDetail.
 */
using System.Xml.Serialization;

namespace Intel.DSA.CommonCore.Models.Telemetry
{
    [XmlRoot("DSAUpdateDetailEvent", Namespace = "https://www.intel.com")]
    public class TelemetryEventUpdateDetail : TelemetryEventBase
    {
        [XmlElement(IsNullable = true)]
        public string AssociationId
        {
            get;
            set;
        }

        [XmlElement(IsNullable = true)]
        public string Data { get; set; }

        [XmlElement(IsNullable = true)]
        public string MatchingType
        {
            get; set;
        }


        public TelemetryEventUpdateDetail() : base()
        {

        }

        public TelemetryEventUpdateDetail(string data, string associatedId, string matchingType) : base(null)
        {
            EventId = TelemetryEventIds.UpdateDetail;
            AssociationId = associatedId;
            Data = data;
            MatchingType = matchingType;
        }
    }
}
