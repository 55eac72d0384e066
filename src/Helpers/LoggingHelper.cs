/*
 * Builds one-line, tab-separated log entries from type, member, bracketed data and message,
 * turning tabs and line breaks into '|'.
 */
using System;

namespace Intel.DSA.CommonCore.Helpers
{
    internal class LoggingHelper
    {
        internal static string FormatMessage(string message, Type type, string data, string callingMemberName)
        {
            return type?.FullName + "\t" + callingMemberName + "\t(" + SanitizeValue(data) + ")\t" + SanitizeValue(message);
        }

        internal static string? SanitizeValue(string value)
        {
            return value?.Replace("\t", "|").Replace("\n", "|").Replace("\r", "|");
        }
    }
}
