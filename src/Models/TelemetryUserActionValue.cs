/*
 * Wraps a TelemetryUserActionValueEnum in a readonly field and reports it through GetValue using
 * the enum's ToString conversion.
 */
namespace Intel.DSA.CommonCore.Models
{
    public class TelemetryUserActionValue : BaseDetailValue
    {
        private readonly TelemetryUserActionValueEnum _value;

        public override string GetValue()
        {
            return _value.ToString();
        }

        public TelemetryUserActionValue(TelemetryUserActionValueEnum value)
        {
            _value = value;
        }
    }
}
