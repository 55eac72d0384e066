using Intel.DSA.CrossCommonCore.Rules.Enums;
using System;
using System.Globalization;
using System.Text.Json.Serialization;

namespace DSAClientCore.Models
{
    /// <summary>
    /// Class object for storing details of an install event to present in the UI's install history display.
    /// </summary>
    public class InstallHistoryEntry : InstallHistoryEntryBase
    {
        #region Fields

        /// <summary>
        /// Stores the func that returns the UTC datetime converted to local time
        /// </summary>
        private static Func<DateTime, DateTime> _getLocalTime;

        #endregion

        /// <summary>
        /// Install event's timestamp as a display string.
        /// </summary>
        public string Timestamp { get; set; }

        /// <summary>
        /// Error code string returned from the install event, if applicable.
        /// </summary>
        public string ErrorCode { get; set; }

        /// <summary>
        /// Parameterless constructor for JSON serialization/deserialization of the class.
        /// </summary>
        [JsonConstructor]
        public InstallHistoryEntry()
        {
            // _getLocalTime is static, so every constructor call replaces it for all instances and
            // for GetDisplayTimestamp. The delegate captures this instance.
            _getLocalTime = GetLocalTime;
        }

        /// <summary>
        /// Constructor that converts a PersistentInstallHistoryEntry instance for display.
        /// </summary>
        public InstallHistoryEntry(PersistentInstallHistoryEntry persistentEntry, UserLanguage userLanguage, CultureInfo cultureInfo)
        {
            _getLocalTime = GetLocalTime;
            Id = persistentEntry.Id;
            Name = persistentEntry.Name;
            Version = persistentEntry.Version;
            ReleaseDate = persistentEntry.LocalizedReleaseDate;
            Size = persistentEntry.Size;
            Description = persistentEntry.Description;
            Link = persistentEntry.Link;
            Timestamp = GetDisplayTimestamp(persistentEntry.Timestamp, userLanguage, cultureInfo);
            ErrorCode = persistentEntry.FormattedErrorCode;
            ErrorCodeLink = persistentEntry.ErrorCodeLink;
            Status = persistentEntry.Status;
        }

        /// <summary>
        /// Constructor that uses an injected function for getting the local time
        /// </summary>
        internal InstallHistoryEntry(PersistentInstallHistoryEntry persistentEntry, UserLanguage userLanguage, CultureInfo cultureInfo, Func<DateTime, DateTime> getLocalTime)
        {
            // The injected converter stays in effect for every later GetDisplayTimestamp call
            // until another constructor replaces it.
            _getLocalTime = getLocalTime;
            Id = persistentEntry.Id;
            Name = persistentEntry.Name;
            Version = persistentEntry.Version;
            ReleaseDate = persistentEntry.LocalizedReleaseDate;
            Size = persistentEntry.Size;
            Description = persistentEntry.Description;
            Link = persistentEntry.Link;
            Timestamp = GetDisplayTimestamp(persistentEntry.Timestamp, userLanguage, cultureInfo);
            ErrorCode = persistentEntry.FormattedErrorCode;
            ErrorCodeLink = persistentEntry.ErrorCodeLink;
            Status = persistentEntry.Status;
        }

        /// <summary>
        /// Returns a formatted local timestamp for the persistent install history entry
        /// </summary>
        internal static string GetDisplayTimestamp(DateTime utcDateTime, UserLanguage userLanguage, CultureInfo cultureInfo)
        {
            // Requires a constructor to have run first; before that the static delegate is null.
            DateTime localDateTime = _getLocalTime(utcDateTime);
            // The date part is always invariant and only the time part follows the language. For a
            // local 14:05, En with en-US gives "PM 2:05", Th gives "14:05 น", and other languages
            // use the culture's "t" pattern.
            string localDate = localDateTime.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            string localTime = localDateTime.ToString("t", cultureInfo);     // use "t" for standard time formats, without dates
            switch (userLanguage)
            {
                case UserLanguage.En:
                    localTime = localDateTime.ToString("tt h:mm", cultureInfo);
                    break;
                case UserLanguage.Th:
                    // The Thai form uses a 24-hour clock with a suffix and does not use
                    // cultureInfo.
                    localTime = string.Format("{0:H:mm} น", localDateTime);
                    break;
            }
            return localDate + " " + localTime;
        }

        private DateTime GetLocalTime(DateTime dateTime)
        {
            // ToLocalTime treats a value of Unspecified kind as UTC and returns a Local value
            // unchanged.
            return dateTime.ToLocalTime(); // current time zone
        }
    }
}
