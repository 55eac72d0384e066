using System;
using System.ComponentModel;
using System.Globalization;

namespace Intel.DSA.CrossCommonCore.Helpers
{
    public static class EnumExtensions
    {
        /// <summary>
        /// The [Description] text of the value, or its name when it has none.
        /// </summary>
        public static string GetDescription(this Enum value)
        {
            return GetDescriptionAttribute(value)?.Description ?? value.ToString();
        }

        /// <summary>
        /// The text installation telemetry sends for the value: its [Description], or for a value
        /// without one (the [Flags] action sets) its number.
        /// </summary>
        public static string GetInstallationTelemetryDescription(this Enum value)
        {
            return GetDescriptionAttribute(value)?.Description
                   ?? Convert.ToUInt64(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        private static DescriptionAttribute GetDescriptionAttribute(Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            return field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
        }
    }
}
