/*
 * Root of the event models. EventId is XmlIgnore, so it exists only in memory to tell event kinds
 * apart and is never read back from XML.
 */
using System.Xml.Serialization;

namespace Intel.DSA.CommonCore.Models.Telemetry
{
    [XmlRoot("DSAEvent", Namespace = "https://www.intel.com")]
    public class TelemetryEventBase : TelemetryBase
    {
        [XmlIgnore]
        public TelemetryEventIds EventId
        {
            get;
            set;
        }

        public TelemetryEventBase() : base()
        { }

        public TelemetryEventBase(string version) : base(version)
        { }
    }
}
