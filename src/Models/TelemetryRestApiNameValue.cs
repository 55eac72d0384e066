/*
 * Wraps a TelemetryRestApiNameValueEnum as an immutable detail value whose string form comes from
 * the enum's ToString.
 */
namespace Intel.DSA.CommonCore.Models
{
    public class TelemetryRestApiNameValue : BaseDetailValue
    {
        private readonly TelemetryRestApiNameValueEnum _value;

        public override string GetValue()
        {
            return _value.ToString();
        }

        public TelemetryRestApiNameValue(TelemetryRestApiNameValueEnum value)
        {
            _value = value;
        }
    }
}
