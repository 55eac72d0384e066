using System;
using System.Collections.Generic;
using System.Globalization;
using Intel.DSA.CommonCore.Controllers.Computer;
using Intel.DSA.CommonCore.Interfaces;

namespace Intel.DSA.CommonCore.Helpers
{
    public static class Common
    {
        /// <summary>
        /// Windows 10 release ids, oldest first; the index of an id is its comparison value.
        /// </summary>
        public static readonly List<string> Win10ReleaseIds = new List<string>
        {
            "1507", "1511", "1607", "1703", "1709", "1803", "1809", "1903", "1909", "2004", "20H2", "21H1", "21H2", "22H2"
        };

        /// <summary>
        /// The kind of build this is (production, development or beta).
        /// </summary>
        public static IBuildKind BuildKind { get; set; } = new BuildKindController();

        public static bool IsProdBuild()
        {
            return BuildKind.IsProdBuild();
        }

        /// <summary>
        /// The invariant general format is "MM/dd/yyyy HH:mm:ss". Parsing it back keeps whole
        /// seconds only and loses the Kind.
        /// </summary>
        public static string GetInvariantDateString(DateTime date)
        {
            return date.ToString(CultureInfo.InvariantCulture);
        }

        public static DateTime GetInvariantDate(string date)
        {
            // Throws on null or on text the invariant culture cannot parse.
            return DateTime.Parse(date, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Compares two dotted version strings part by part.
        /// </summary>
        /// <returns>Greater than zero when versionA is newer, zero when equal, less than zero when older</returns>
        public static int CompareVersionStrings(string versionA, string versionB, ILogging logging)
        {
            // Null sorts below any non-null version, and two nulls compare equal.
            if (versionA == null || versionB == null)
            {
                return versionA == null ? (versionB == null ? 0 : -1) : 1;
            }

            string[] partsA = versionA.Split('.');
            string[] partsB = versionB.Split('.');
            // Missing parts count as 0 and parts compare numerically. So "1.2" equals "1.2.0", and
            // "1.10" is newer than "1.9".
            for (int i = 0; i < Math.Max(partsA.Length, partsB.Length); i++)
            {
                long a = i < partsA.Length ? ParseVersionPart(partsA[i], versionA, logging) : 0;
                long b = i < partsB.Length ? ParseVersionPart(partsB[i], versionB, logging) : 0;
                if (a != b)
                {
                    return a.CompareTo(b);
                }
            }

            return 0;
        }

        private static long ParseVersionPart(string part, string version, ILogging logging)
        {
            if (long.TryParse(part, NumberStyles.Integer, CultureInfo.InvariantCulture, out long value))
            {
                return value;
            }

            logging?.TraceWarning($"Version part '{part}' of {version} is not a number", typeof(Common), nameof(CompareVersionStrings));
            // A non-numeric part counts as 0. For example, "1.2-beta" compares equal to "1.0".
            return 0;
        }
    }
}
