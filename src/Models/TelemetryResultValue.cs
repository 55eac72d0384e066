/*
 * Carries one TelemetryResultValueEnum fixed at construction and returns its member name as the
 * detail value string.
 */
namespace Intel.DSA.CommonCore.Models
{
    public class TelemetryResultValue : BaseDetailValue
    {
        private readonly TelemetryResultValueEnum _value;

        public override string GetValue()
        {
            return _value.ToString();
        }

        public TelemetryResultValue(TelemetryResultValueEnum value)
        {
            _value = value;
        }
    }
}
