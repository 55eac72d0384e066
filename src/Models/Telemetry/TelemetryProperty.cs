/*
 * A name/value pair for XML-serialized telemetry. Each setter passes non-null input through
 * RemoveNewLines and then Truncate(50) before storing it. A null value stays null and, because
 * IsNullable is set, serializes as an xsi:nil element.
 */
using System.Xml.Serialization;
using Intel.DSA.CommonCore.Helpers;

namespace Intel.DSA.CommonCore.Models.Telemetry
{
    public class TelemetryProperty
    {
        private string _name;
        private string _value;

        [XmlElement(IsNullable = true)]
        public string Name
        {
            get => _name;
            set => _name = value?.RemoveNewLines().Truncate(50);
        }

        [XmlElement(IsNullable = true)]
        public string Value
        {
            get => _value;
            set => _value = value?.RemoveNewLines().Truncate(50);
        }
    }
}
