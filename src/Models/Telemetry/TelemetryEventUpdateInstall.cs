/*
 * Install event that reuses the download constructor, including its sub-events and new
 * AssociationId, then replaces EventId with UpdateInstall under its own XML root.
 */
using System.Xml.Serialization;

namespace Intel.DSA.CommonCore.Models.Telemetry
{
    [XmlRoot("DSAUpdateInstallEvent", Namespace = "https://www.intel.com")]
    public class TelemetryEventUpdateInstall : TelemetryEventUpdateDownload
    {
        public TelemetryEventUpdateInstall() : base()
        {

        }

        public TelemetryEventUpdateInstall(TelemetryUpdateDetails details, string version) : base(details, version)
        {
            EventId = TelemetryEventIds.UpdateInstall;
        }
    }
}
