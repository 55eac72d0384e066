/*
 * Base for the app install, uninstall and upgrade events. It adds a result string and the
 * installer type, which is stored as its int value so it serializes as a number.
 */
using System.Xml.Serialization;

namespace Intel.DSA.CommonCore.Models.Telemetry
{
    [XmlRoot("DSAAppInstallEvent", Namespace = "https://www.intel.com")]
    public class TelemetryEventAppBase : TelemetryEventBase
    {
        [XmlElement(IsNullable = true)]
        public string Result
        {
            get;
            set;
        }

        public int Source
        {
            get;
            set;
        }

        public TelemetryEventAppBase() : base()
        { }

        public TelemetryEventAppBase(string result, TelemetryInstallerType source, string version)
            : base(version)
        {
            Result = result;
            Source = (int)source;
        }
    }
}
