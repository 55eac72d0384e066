/*
 * Passes a caller-supplied string through as a detail value: GetValue returns exactly what the
 * constructor received, null included.
 */
namespace Intel.DSA.CommonCore.Models
{
    public class TelemetryStringValue : BaseDetailValue
    {
        private readonly string _value;

        public override string GetValue()
        {
            return _value;
        }

        public TelemetryStringValue(string value)
        {
            this._value = value;
        }
    }
}
