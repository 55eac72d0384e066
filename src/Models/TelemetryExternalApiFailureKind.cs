/*
 * Wraps a TelemetryExternalApiFailureKindEnum for use as a BaseDetailValue; GetValue converts it
 * with ToString, giving the member name for defined values.
 */
namespace Intel.DSA.CommonCore.Models
{
    public class TelemetryExternalApiFailureKind : BaseDetailValue
    {
        private readonly TelemetryExternalApiFailureKindEnum _value;

        public override string GetValue()
        {
            return _value.ToString();
        }

        public TelemetryExternalApiFailureKind(TelemetryExternalApiFailureKindEnum value)
        {
            this._value = value;
        }
    }
}
