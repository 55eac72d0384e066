/*
 * Writes formatted log lines to one file through a TraceSource whose only listener is a
 * DsaTraceListener, and sends errors and warnings to the Event Log as well. Every overload funnels
 * into the private Trace, which checks IsActive, then formats and writes under a lock and flushes
 * at once. Error and warning overloads call EventLogHelper outside Trace, so those calls still
 * happen while IsActive is false.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using Intel.DSA.CommonCore.Interfaces;

namespace Intel.DSA.CommonCore.Helpers
{
    /// <summary>
    /// Logging to a log file through a TraceSource with a DsaTraceListener; errors and warnings also go to the Event Log.
    /// </summary>
    public class TraceSourceHelper : ILogging
    {
        /// <summary>
        /// Serializes writes from several threads so that one event and its flush are not
        /// interleaved with another.
        /// </summary>
        private readonly object _lock = new object();
        private readonly TraceSource _traceSource;
        private readonly DsaTraceListener _listener;
        private readonly string _logDirectory;

        public bool IsActive { get; set; } = true;

        /// <summary>
        /// Logs to the given file, creating its directory.
        /// </summary>
        public TraceSourceHelper(string logFilePath, string sourceName = "DSA")
        {
            // GetFullPath resolves a relative path against the current directory first, so a bare
            // file name still yields a directory. CreateDirectory does nothing when the directory
            // already exists.
            _logDirectory = Path.GetDirectoryName(Path.GetFullPath(logFilePath));
            Directory.CreateDirectory(_logDirectory);
            _listener = new DsaTraceListener(logFilePath);
            _traceSource = new TraceSource(sourceName, SourceLevels.All);
            // Removes the default listener so events go only to the log file.
            _traceSource.Listeners.Clear();
            _traceSource.Listeners.Add(_listener);
        }

        public void TraceError(Exception ex, Type type, [CallerMemberName] string callingMemberName = "")
        {
            // Reuses the message overload, so the exception text also reaches the Event Log. A
            // null exception logs a null message.
            TraceError(ex?.ToString(), type, callingMemberName);
        }

        public void TraceError(Exception ex, string data, Type type, [CallerMemberName] string callingMemberName = "")
        {
            Trace(TraceEventType.Error, ex?.ToString(), data, type, callingMemberName);
            EventLogHelper.WriteErrorToEventLog(ex?.ToString(), type, callingMemberName);
        }

        public void TraceError(string message, Type type, [CallerMemberName] string callingMemberName = "")
        {
            Trace(TraceEventType.Error, message, null, type, callingMemberName);
            EventLogHelper.WriteErrorToEventLog(message, type, callingMemberName);
        }

        public void TraceError(string message, Exception ex, Type type, [CallerMemberName] string callingMemberName = "")
        {
            // Concatenation writes the exception's ToString(). A null exception leaves just the
            // message followed by ": ".
            TraceError(message + ": " + ex, type, callingMemberName);
        }

        public void TraceInformation(string message, Type type, [CallerMemberName] string callingMemberName = "")
        {
            Trace(TraceEventType.Information, message, null, type, callingMemberName);
        }

        public void TraceInformation(string message, string data, Type type, [CallerMemberName] string callingMemberName = "")
        {
            Trace(TraceEventType.Information, message, data, type, callingMemberName);
        }

        public void TraceWarning(string message, Type type, [CallerMemberName] string callingMemberName = "")
        {
            Trace(TraceEventType.Warning, message, null, type, callingMemberName);
            EventLogHelper.WriteWarningToEventLog(message, type, callingMemberName);
        }

        public void TraceWarning(string message, Exception ex, Type type, [CallerMemberName] string callingMemberName = "")
        {
            TraceWarning(message + ": " + ex, type, callingMemberName);
        }

        /// <summary>
        /// Writes the contents to a file of that name beside the log, replacing any earlier one.
        /// </summary>
        public void SaveLogFileNoBackup(string contents, string fileName)
        {
            // GetFileName drops any directory part, so the file always lands beside the log.
            File.WriteAllText(Path.Combine(_logDirectory, Path.GetFileName(fileName)), contents);
        }

        private void Trace(TraceEventType eventType, string message, string data, Type type, string callingMemberName)
        {
            if (!IsActive)
            {
                return;
            }

            lock (_lock)
            {
                _traceSource.TraceEvent(eventType, 0, LoggingHelper.FormatMessage(message, type, data, callingMemberName));
                // Flushing after each event writes the line out before the lock is released.
                _listener.Flush();
            }
        }
    }
}
