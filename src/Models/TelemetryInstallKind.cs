/*
 * Holds a TelemetryInstallKindEnum fixed at construction and yields its enum name as the detail
 * value string from GetValue.
 */
namespace Intel.DSA.CommonCore.Models
{
    public class TelemetryInstallKind : BaseDetailValue
    {
        private readonly TelemetryInstallKindEnum _value;

        public override string GetValue()
        {
            return _value.ToString();
        }

        public TelemetryInstallKind(TelemetryInstallKindEnum value)
        {
            _value = value;
        }
    }
}
