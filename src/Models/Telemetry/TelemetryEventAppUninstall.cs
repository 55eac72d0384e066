/*
 * Uninstall event written under its own XML root. Only the parametered constructor sets EventId to
 * AppUninstall, and that value is never written to the XML.
 */
using System.Xml.Serialization;

namespace Intel.DSA.CommonCore.Models.Telemetry
{
    [XmlRoot("DSAAppUninstallEvent", Namespace = "https://www.intel.com")]
    public class TelemetryEventAppUninstall : TelemetryEventAppBase
    {
        public TelemetryEventAppUninstall() : base()
        { }

        public TelemetryEventAppUninstall(string result, TelemetryInstallerType source, string version)
            : base(result, source, version)
        {
            EventId = TelemetryEventIds.AppUninstall;
        }
    }
}
