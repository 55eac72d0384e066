/*
 * Adapts a TelemetryHandledExceptionKindEnum to the BaseDetailValue contract: the constructor
 * stores it and GetValue returns its ToString name.
 */
namespace Intel.DSA.CommonCore.Models
{
    public class TelemetryHandledExceptionKind : BaseDetailValue
    {
        private readonly TelemetryHandledExceptionKindEnum _value;

        public override string GetValue()
        {
            return _value.ToString();
        }

        public TelemetryHandledExceptionKind(TelemetryHandledExceptionKindEnum value)
        {
            this._value = value;
        }
    }
}
