using Intel.DSA.CommonCore.Interfaces;

namespace Intel.DSA.CommonCore
{
    /// <summary>
    /// Services shared by the library's classes. The library's caller sets them; the library never creates them.
    /// </summary>
    public static class Global
    {
        public static ILogging Logging { get; set; }

        public static IRegistry Registry { get; set; }

        public static ITelemetry Telemetry { get; set; }

        /// <summary>
        /// Event Log source for errors and warnings; "DSAService" when null.
        /// </summary>
        public static string EventLogSource { get; set; }
    }
}
