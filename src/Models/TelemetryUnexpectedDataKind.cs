/*
 * Turns a TelemetryUnexpectedDataKindEnum into a BaseDetailValue; GetValue yields the enum's
 * ToString text, digits for undefined values.
 */
namespace Intel.DSA.CommonCore.Models
{
    public class TelemetryUnexpectedDataKind : BaseDetailValue
    {
        private readonly TelemetryUnexpectedDataKindEnum _value;

        public override string GetValue()
        {
            return _value.ToString();
        }

        public TelemetryUnexpectedDataKind(TelemetryUnexpectedDataKindEnum value)
        {
            this._value = value;
        }
    }
}
