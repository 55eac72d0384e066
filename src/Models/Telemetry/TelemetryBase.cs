using System.Xml.Serialization;

namespace Intel.DSA.CommonCore.Models.Telemetry
{
    /// <summary>
    /// Base of the XML telemetry events and of the snapshot
    /// </summary>
    public class TelemetryBase
    {
        /// <summary>
        /// IsNullable writes xsi:nil for a null version instead of leaving the element out.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string DSAVersion
        {
            get;
            set;
        }

        /// <summary>
        /// XmlSerializer requires a parameterless constructor.
        /// </summary>
        public TelemetryBase()
        { }

        public TelemetryBase(string version)
        {
            DSAVersion = version;
        }
    }
}
