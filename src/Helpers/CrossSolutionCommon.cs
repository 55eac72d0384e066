using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace Intel.DSA.CommonCore.Helpers
{
    public static class CrossSolutionCommon
    {
        /// <summary>
        /// Patterns that take from a hardware id the part shared by its architecture-specific forms:
        /// exactly one capture group, e.g. hdaudio\func_01&amp;ven_8086&amp;dev_2812 from hdaudio\func_01&amp;ven_8086&amp;dev_2812&amp;subsys_80860101&amp;rev_1000.
        /// </summary>
        public static IEnumerable<Regex> IncludedHardwareIdPatterns { get; } = new List<Regex>
        {
            new Regex(@"^(hdaudio\\func_[0-9a-f]{2}&ven_[0-9a-f]{4}&dev_[0-9a-f]{4})", RegexOptions.IgnoreCase),
            new Regex(@"^(hdaudio\\codec_[0-9a-f]+)", RegexOptions.IgnoreCase),
            new Regex(@"^(db\\u[0-9a-f]{4})", RegexOptions.IgnoreCase),
        };

        /// <summary>
        /// Logs an error through Global.Logging; never throws.
        /// </summary>
        public static void SafeLogError(string message, Exception ex, Type type, [CallerMemberName] string callingMemberName = "")
        {
            try
            {
                // When Global.Logging is not set, nothing is logged and no exception is raised.
                Global.Logging?.TraceError(message, ex, type, callingMemberName);
            }
            catch
            {
                // Logging must not fail the caller
            }
        }

        /// <summary>
        /// Logs information through Global.Logging; never throws.
        /// </summary>
        public static void SafeLogInfo(string message, Type type, [CallerMemberName] string callingMemberName = "")
        {
            try
            {
                // When Global.Logging is not set, nothing is logged and no exception is raised.
                Global.Logging?.TraceInformation(message, type, callingMemberName);
            }
            catch
            {
                // Logging must not fail the caller
            }
        }

        /// <summary>
        /// Reverses char by char, so "abc" becomes "cba". A null value throws
        /// ArgumentNullException.
        /// </summary>
        public static string Reverse(string value)
        {
            return new string(value.Reverse().ToArray());
        }

        /// <summary>
        /// Swaps each pair of characters: "1A2B" becomes "A1B2".
        /// </summary>
        public static string PairwiseReverse(string value)
        {
            // A null value throws NullReferenceException here.
            char[] chars = value.ToCharArray();
            // The i + 1 bound leaves a trailing odd character in place, so "1A2" becomes "A12".
            for (int i = 0; i + 1 < chars.Length; i += 2)
            {
                (chars[i], chars[i + 1]) = (chars[i + 1], chars[i]);
            }

            return new string(chars);
        }
    }
}
