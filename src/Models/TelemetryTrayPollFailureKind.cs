/*
 * Holds a TelemetryTrayPollErrorKindEnum set once by the constructor and exposes it as text via
 * the overridden GetValue.
 */
namespace Intel.DSA.CommonCore.Models
{
    public class TelemetryTrayPollFailureKind : BaseDetailValue
    {
        private readonly TelemetryTrayPollErrorKindEnum _value;

        public override string GetValue()
        {
            return _value.ToString();
        }

        public TelemetryTrayPollFailureKind(TelemetryTrayPollErrorKindEnum value)
        {
            this._value = value;
        }
    }
}
