/*
 * Stores a TelemetryDownloadKindEnum in a readonly field and exposes it as a detail value string
 * via the enum's ToString name.
 */
namespace Intel.DSA.CommonCore.Models
{
    public class TelemetryDownloadKind : BaseDetailValue
    {
        private readonly TelemetryDownloadKindEnum _value;

        public override string GetValue()
        {
            return _value.ToString();
        }

        public TelemetryDownloadKind(TelemetryDownloadKindEnum value)
        {
            _value = value;
        }
    }
}
