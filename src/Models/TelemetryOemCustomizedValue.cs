/*
 * Stores one TelemetryOemCustomizedValueEnum in a readonly field and exposes it as text through
 * the overridden GetValue method.
 */
namespace Intel.DSA.CommonCore.Models
{
    public class TelemetryOemCustomizedValue : BaseDetailValue
    {
        private readonly TelemetryOemCustomizedValueEnum _value;

        public override string GetValue()
        {
            return _value.ToString();
        }

        public TelemetryOemCustomizedValue(TelemetryOemCustomizedValueEnum value)
        {
            _value = value;
        }
    }
}
