/*
 * Writes "Start" and "End" trace records to the global logger, carrying the caller's type, member
 * name and optional data. Static overloads take the type explicitly; protected instance overloads
 * pass GetType(), so derived classes record their runtime type.
 */
using System;
using System.IO.Compression;

namespace Intel.DSA.CommonCore.Controllers
{
    public class LoggingBaseClass
    {
        public static void TraceMethodStart(Type type, string data = "", [System.Runtime.CompilerServices.CallerMemberName] string callingMemberName = "")
        {

            // Null is checked before IsActive, so a missing logger is skipped rather than
            // dereferenced.
            if (Global.Logging != null && Global.Logging.IsActive)
            {
                Global.Logging.TraceInformation("Start", data, type, callingMemberName);
            }
        }
        protected void TraceMethodStart(string data = "", [System.Runtime.CompilerServices.CallerMemberName] string callingMemberName = "")
        {
            // callingMemberName is passed on explicitly; otherwise the compiler would fill in this
            // wrapper's own name.
            TraceMethodStart(GetType(), data, callingMemberName);
        }

        public static void TraceMethodEnd(Type type, string data = "", [System.Runtime.CompilerServices.CallerMemberName] string callingMemberName = "")
        {
            if (Global.Logging != null && Global.Logging.IsActive)
            {
                Global.Logging.TraceInformation("End", data, type, callingMemberName);
            }
        }
        public static void TraceMethodEnd(Type type, object data, [System.Runtime.CompilerServices.CallerMemberName] string callingMemberName = "")
        {
            // Null data becomes an empty string, so ToString is never called on null.
            TraceMethodEnd(type, data == null ? string.Empty : data.ToString(), callingMemberName);
        }
        protected void TraceMethodEnd(string data = "", [System.Runtime.CompilerServices.CallerMemberName] string callingMemberName = "")
        {
            TraceMethodEnd(GetType(), data, callingMemberName);
        }
        protected void TraceMethodEnd(object data, [System.Runtime.CompilerServices.CallerMemberName] string callingMemberName = "")
        {
            TraceMethodEnd(GetType(), data == null ? string.Empty : data.ToString(), callingMemberName);
        }
    }
}
