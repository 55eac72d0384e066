/*
 * Writes error, warning and information entries to the Windows event log. Each level method
 * formats its message with LoggingHelper.FormatMessage and passes it to WriteToEventLog with the
 * matching entry type. WriteToEventLog adds the entry assembly's file name and the managed thread
 * id, sanitizes the text, and writes it under event id 1003. Exceptions are swallowed at both
 * layers, so a logging failure never reaches the caller.
 */
using System;
using System.Diagnostics;

namespace Intel.DSA.CommonCore.Helpers
{
    class EventLogHelper
    {

        internal static void WriteErrorToEventLog(string errorMessage, Type type, string callingMemberName)
        {
            //This will log errors to event log only.
            try
            {
                var msg = LoggingHelper.FormatMessage(errorMessage, type, null,  callingMemberName);
                WriteToEventLog(msg, EventLogEntryType.Error);
            }
            catch (Exception)
            {
                // There's nowhere left to log this one... do nothing.
            }
        }

        internal static void WriteWarningToEventLog(string warningMessage, Type type, string callingMemberName)
        {
            try
            {
                var msg = LoggingHelper.FormatMessage(warningMessage, type, null, callingMemberName);
                WriteToEventLog(msg, EventLogEntryType.Warning);
            }
            catch (Exception)
            {
                // There's nowhere left to log this one... do nothing.
            }
        }

        internal static void WriteInfoToEventLog(string infoMessage, Type type, string callingMemberName)
        {
            try
            {
                var msg = LoggingHelper.FormatMessage(infoMessage, type, null, callingMemberName);
                WriteToEventLog(msg, EventLogEntryType.Information);
            }
            catch (Exception)
            {
                // There's nowhere left to log this one... do nothing.
            }
        }
        internal static void WriteToEventLog(string formattedMessage, EventLogEntryType logEntryType)
        {
            try
            {
                // With no configured source, entries go under "DSAService".
                string sourceName = Global.EventLogSource ?? "DSAService";
                // A new EventLog is created and disposed on every call, so no handle is kept
                // between writes.
                using (EventLog eventlog1 = new EventLog() { Source = sourceName })
                {
                    // For entry assembly "App.exe" on thread 7 and message "x", the text before
                    // sanitizing is "App.exe:7:x".
                    eventlog1.WriteEntry(LoggingHelper.SanitizeValue($"{System.IO.Path.GetFileName(System.Reflection.Assembly.GetEntryAssembly().Location)}:{Environment.CurrentManagedThreadId}:{formattedMessage}"), logEntryType, 1003);
                }
            }
            catch
            {

            }

        }
    }
}
