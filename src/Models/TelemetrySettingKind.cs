/*
 * Adapts a TelemetrySettingKindEnum to BaseDetailValue, returning the stored member's name from
 * GetValue on every call.
 */
namespace Intel.DSA.CommonCore.Models
{
    public class TelemetrySettingKind : BaseDetailValue
    {
        private readonly TelemetrySettingKindEnum _value;

        public override string GetValue()
        {
            return _value.ToString();
        }

        public TelemetrySettingKind(TelemetrySettingKindEnum value)
        {
            _value = value;
        }
    }
}
