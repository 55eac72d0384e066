/*
 * Wraps a LanguageSetting enum as a detail value; GetValue returns its ToString text, so callers
 * see the member name.
 */
namespace Intel.DSA.CommonCore.Models
{
    public class TelemetryLanguageValue : BaseDetailValue
    {
        private readonly LanguageSetting _value;

        public override string GetValue()
        {
            return _value.ToString();
        }

        public TelemetryLanguageValue(LanguageSetting value)
        {
            _value = value;
        }
    }
}
