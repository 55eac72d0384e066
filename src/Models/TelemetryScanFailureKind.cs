/*
 * Stores a TelemetryScanFailureKindEnum in a readonly field and reports it through GetValue as the
 * enum's ToString text.
 */
namespace Intel.DSA.CommonCore.Models
{
    public class TelemetryScanFailureKind : BaseDetailValue
    {
        private readonly TelemetryScanFailureKindEnum _value;

        public override string GetValue()
        {
            return _value.ToString();
        }

        public TelemetryScanFailureKind(TelemetryScanFailureKindEnum value)
        {
            _value = value;
        }
    }
}
