/*
 * Carries one TelemetryExternalApiNameValueEnum, assigned in the constructor and never reassigned,
 * and reports it as text through GetValue.
 */
namespace Intel.DSA.CommonCore.Models
{
    public class TelemetryExternalApiNameValue : BaseDetailValue
    {
        private readonly TelemetryExternalApiNameValueEnum _value;

        public override string GetValue()
        {
            return _value.ToString();
        }

        public TelemetryExternalApiNameValue(TelemetryExternalApiNameValueEnum value)
        {
            _value = value;
        }
    }
}
