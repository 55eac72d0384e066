namespace Intel.DSA.CommonCore.Models
{
    /// <summary>
    /// Class to contain the basic details of a value
    /// </summary>
    public abstract class BaseDetailValue
    {
        /// <summary>
        /// Grab what the given value is
        /// </summary>
        /// <returns>string of the value</returns>
        public abstract string GetValue();
    }

    /// <summary>
    /// Telemetry Class to contain an Int value
    /// </summary>
    public class TelemetryIntValue : BaseDetailValue
    {
        private readonly int _value;

        /// <summary>
        /// Get the value
        /// </summary>
        /// <returns>String of the value</returns>
        public override string GetValue()
        {
            // The parameterless ToString formats with the current culture, so the text, such as
            // the negative sign, can differ between machines.
            return this._value.ToString();
        }

        /// <summary>
        /// Constructor to save the value in this class
        /// </summary>
        /// <param name="value">Int value</param>
        public TelemetryIntValue(int value)
        {
            _value = value;
        }
    }

    /// <summary>
    /// Telemetry Class to contain an Uint value
    /// </summary>
    public class TelemetryUintValue : BaseDetailValue
    {
        private readonly uint _value;

        /// <summary>
        /// Get the value
        /// </summary>
        /// <returns>String of the value</returns>
        public override string GetValue()
        {
            // The uint value is never negative, so no sign appears in the text.
            return this._value.ToString();
        }

        /// <summary>
        /// Constructor to save the value in this class
        /// </summary>
        /// <param name="value">Uint value</param>
        public TelemetryUintValue(uint value)
        {
            _value = value;
        }
    }

    /// <summary>
    /// Telemetry Class to contain an Bool value
    /// </summary>
    public class TelemetryBoolValue : BaseDetailValue
    {
        private readonly bool _value;

        /// <summary>
        /// Get the value
        /// </summary>
        /// <returns>String of the value</returns>
        public override string GetValue()
        {
            // Gives "True" or "False" with a capital first letter.
            return this._value.ToString();
        }

        /// <summary>
        /// Constructor to save the value in this class
        /// </summary>
        /// <param name="value">Bool value</param>
        public TelemetryBoolValue(bool value)
        {
            _value = value;
        }
    }

    /// <summary>
    /// Telemetry Class to contain an DateTime value
    /// </summary>
    public class TelemetryDateTimeValue : BaseDetailValue
    {
        private readonly System.DateTime _value;

        /// <summary>
        /// Get the value
        /// </summary>
        /// <returns>String of the value</returns>
        public override string GetValue()
        {
            // The time of day and Kind are dropped, so two values on the same day give the same
            // text. The current culture's calendar applies.
            return this._value.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Constructor to save the value in this class
        /// </summary>
        /// <param name="value">DateTime value</param>
        public TelemetryDateTimeValue(System.DateTime value)
        {
            _value = value;
        }
    }
}
