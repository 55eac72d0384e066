/*
 * Adapts a UserLanguage enum from the cross-common rules namespace to BaseDetailValue, returning
 * its ToString name from GetValue.
 */
using Intel.DSA.CrossCommonCore.Rules.Enums;

namespace Intel.DSA.CommonCore.Models
{
    public class TelemetryUserLanguageValue : BaseDetailValue
    {
        private readonly UserLanguage _value;

        public override string GetValue()
        {
            return _value.ToString();
        }

        public TelemetryUserLanguageValue(UserLanguage value)
        {
            _value = value;
        }
    }
}
