/*
 * Holds one TelemetryAppNameValueEnum, fixed at construction, and reports it through the
 * BaseDetailValue GetValue override as the enum member's name.
 */
namespace Intel.DSA.CommonCore.Models
{
    public class TelemetryAppNameValue : BaseDetailValue
    {
        private readonly TelemetryAppNameValueEnum _value;

        public override string GetValue()
        {
            return _value.ToString();
        }

        public TelemetryAppNameValue(TelemetryAppNameValueEnum value)
        {
            _value = value;
        }
    }
}
