/*
 * Carries one TelemetryUpdateKindEnum fixed at construction and returns its member name from
 * GetValue as the detail string.
 */
namespace Intel.DSA.CommonCore.Models
{
    public class TelemetryUpdateValue : BaseDetailValue
    {
        private readonly TelemetryUpdateKindEnum _value;

        public override string GetValue()
        {
            return _value.ToString();
        }

        public TelemetryUpdateValue(TelemetryUpdateKindEnum value)
        {
            _value = value;
        }
    }
}
