/*
 * Upgrade event that adds the version being replaced to the app event fields. The parametered
 * constructor sets EventId to AppUpgrade after the base constructors have filled in result, source
 * and version.
 */
using System.Xml.Serialization;

namespace Intel.DSA.CommonCore.Models.Telemetry
{
    [XmlRoot("DSAAppUpgradeEvent", Namespace = "https://www.intel.com")]
    public class TelemetryEventAppUpgrade : TelemetryEventAppBase
    {
        [XmlElement(IsNullable = true)]
        public string PreviousDSAVersion
        {
            get;
            set;
        }

        public TelemetryEventAppUpgrade() : base()
        { }

        public TelemetryEventAppUpgrade(string previousVersion, string result, TelemetryInstallerType source, string version)
            : base(result, source, version)
        {
            EventId = TelemetryEventIds.AppUpgrade;
            PreviousDSAVersion = previousVersion;
        }
    }
}
