/*
 * Extension helpers that join integer collections into comma- or dot-separated text and trim or
 * strip strings; null or empty input yields empty text or null.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;

namespace Intel.DSA.CommonCore.Helpers
{
    public static class Extensions
    {
        public static string FlattenList(this IReadOnlyCollection<int> value)
        {
            if (value == null || value.Count == 0)
                return string.Empty;

            // Each element is appended as "n, " and the finishing step removes the last two
            // characters, so {1, 2, 3} becomes "1, 2, 3".
            return value.Aggregate(new StringBuilder(), (sb, element) => sb.AppendFormat($"{element}, "),
                sb => sb.Remove(sb.Length - 2, 2).ToString());
        }

        public static string FlattenList(this IReadOnlyCollection<uint> value)
        {
            if (value == null || value.Count == 0)
                return string.Empty;

            return value.Aggregate(new StringBuilder(), (sb, element) => sb.AppendFormat($"{element}, "),
                sb => sb.Remove(sb.Length - 2, 2).ToString());
        }

        public static string ToVersionString( this int[] value)
        {
            if (value == null || value.Length == 0)
                return string.Empty;

            // Each element gets a trailing dot and the last one is dropped, so {19, 2, 3} becomes
            // "19.2.3"; the empty check keeps Remove from getting a negative index.
            return value.Aggregate(new StringBuilder(), (sb, element) => sb.AppendFormat($"{element}."), sb => sb.Remove(sb.Length - 1, 1).ToString());
        }

        public static string Truncate(this string value, int length)
        {
            if(value == null)
            {
                return null;
            }

            // The length must be non-negative, or Substring throws.
            return value.Length <= length ? value : value.Substring(0, length);
        }

        public static string? RemoveNewLines(this string value)
        {
            // Environment.NewLine goes first so "\r\n" pairs vanish whole; any stray "\r" or "\n"
            // is removed afterwards.
            return value?.Replace(System.Environment.NewLine, string.Empty).Replace("\r", string.Empty).Replace("\n", string.Empty);
        }

    }
}
