/*
 * Holds a TelemetryRestApiFailureKindEnum set by the constructor; GetValue reports it as its enum
 * name, or digits when undefined.
 */
namespace Intel.DSA.CommonCore.Models
{
    public class TelemetryRestApiFailureKind : BaseDetailValue
    {
        private readonly TelemetryRestApiFailureKindEnum _value;

        public override string GetValue()
        {
            return _value.ToString();
        }

        public TelemetryRestApiFailureKind(TelemetryRestApiFailureKindEnum value)
        {
            _value = value;
        }
    }

}
