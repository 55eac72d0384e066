/*
 * Install event. The parametered constructor tags EventId as AppInstall, while the parameterless
 * one, which XmlSerializer uses, leaves EventId at its default.
 */
using System.Xml.Serialization;

namespace Intel.DSA.CommonCore.Models.Telemetry
{
    [XmlRoot("DSAAppInstallEvent", Namespace = "https://www.intel.com")]
    public class TelemetryEventAppInstall : TelemetryEventAppBase
    {
        public TelemetryEventAppInstall() : base()
        { }

        public TelemetryEventAppInstall(string result, TelemetryInstallerType source, string version)
            : base(result, source, version)
        {
            EventId = TelemetryEventIds.AppInstall;
        }
    }
}
