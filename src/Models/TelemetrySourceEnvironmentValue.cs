/*
 * Wraps a SourceEnvironment enum from the Enums namespace as a detail value; GetValue returns its
 * ToString name for the stored member.
 */
using Intel.DSA.CommonCore.Enums;

namespace Intel.DSA.CommonCore.Models
{
    public class TelemetrySourceEnvironmentValue : BaseDetailValue
    {
        private readonly SourceEnvironment _value;

        public override string GetValue()
        {
            return _value.ToString();
        }
        public TelemetrySourceEnvironmentValue(SourceEnvironment value)
        {
            _value = value;
        }
    }
}
