/*
 * Wraps an AutoCheckScanFrequency set once by the constructor; GetValue returns its enum text, so
 * an undefined number prints as digits.
 */
namespace Intel.DSA.CommonCore.Models
{
    public class TelemetryAutoScanValue : BaseDetailValue
    {
        private readonly AutoCheckScanFrequency _value;

        public override string GetValue()
        {
            return _value.ToString();
        }

        public TelemetryAutoScanValue(AutoCheckScanFrequency value)
        {
            this._value = value;
        }
    }
}
