/*
 * Every trace call takes the caller's Type and fills callingMemberName through CallerMemberName,
 * which the compiler supplies at the call site. As a result, each entry names both class and
 * member without the caller passing them. Errors can carry an exception, a message, extra data or
 * a mix of these, while warnings take a message and an optional exception. SaveLogFileNoBackup
 * writes a whole text to a named log file.
 */
using System;
using System.Runtime.CompilerServices;

namespace Intel.DSA.CommonCore.Interfaces
{
    /// <summary>
    /// Trace logging used by the controllers; implemented by TraceSourceHelper.
    /// </summary>
    public interface ILogging
    {
        bool IsActive { get; }

        void TraceError(Exception ex, Type type, [CallerMemberName] string callingMemberName = "");
        void TraceError(Exception ex, string data, Type type, [CallerMemberName] string callingMemberName = "");
        void TraceError(string message, Type type, [CallerMemberName] string callingMemberName = "");
        void TraceError(string message, Exception ex, Type type, [CallerMemberName] string callingMemberName = "");

        void TraceInformation(string message, Type type, [CallerMemberName] string callingMemberName = "");
        void TraceInformation(string message, string data, Type type, [CallerMemberName] string callingMemberName = "");

        void TraceWarning(string message, Type type, [CallerMemberName] string callingMemberName = "");
        void TraceWarning(string message, Exception ex, Type type, [CallerMemberName] string callingMemberName = "");

        void SaveLogFileNoBackup(string contents, string fileName);
    }
}
