/*
 * Turns a TelemetryOptaneRstFailureKindEnum into a BaseDetailValue whose GetValue returns the
 * enum's ToString output for the stored member.
 */
namespace Intel.DSA.CommonCore.Models
{
    public class TelemetryOptaneRstFailureKind : BaseDetailValue
    {
        private readonly TelemetryOptaneRstFailureKindEnum _value;

        public override string GetValue()
        {
            return _value.ToString();
        }

        public TelemetryOptaneRstFailureKind(TelemetryOptaneRstFailureKindEnum value)
        {
            _value = value;
        }
    }
}
