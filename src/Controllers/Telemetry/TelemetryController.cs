/*
 * Wraps an exception with its source type, caller and the entry assembly's version in a telemetry
 * event. It serializes the event to XML and passes the text with the event id to the injected
 * writer.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Intel.DSA.CommonCore.Enums;
using Intel.DSA.CommonCore.Helpers;
using Intel.DSA.CommonCore.Interfaces;
using Intel.DSA.CommonCore.Models.Telemetry;

namespace Intel.DSA.CommonCore.Controllers.Telemetry
{
    /// <summary>
    /// Records exceptions as XML telemetry events and hands them to a telemetry writer (DCA or none).
    /// </summary>
    public class TelemetryController : ITelemetry
    {
        /// <summary>
        /// Format of the timestamps in the XML telemetry
        /// </summary>
        public const string XML_TIMESTAMP_FORMAT = "yyyy-MM-ddTHH:mm:ss.fffzzz";

        private readonly ITelemetryWriter _telemetryWriter;

        /// <summary>
        /// A null writer is rejected here so RecordException never has to check it.
        /// </summary>
        public TelemetryController(ITelemetryWriter telemetryWriter)
        {
            _telemetryWriter = telemetryWriter ?? throw new ArgumentNullException(nameof(telemetryWriter));
        }

        /// <summary>
        /// Every failure while building, serializing or writing is caught and logged, so recording
        /// telemetry never throws to the caller.
        /// </summary>
        public void RecordException(Exception ex, Type type, bool fromIntegrationBridge, [CallerMemberName] string callingMemberName = "")
        {
            try
            {
                // This is null when there is no managed entry assembly. A null type likewise
                // leaves the assembly and type names null.
                string version = Assembly.GetEntryAssembly()?.GetName().Version?.ToString();
                var telemetryEvent = new TelemetryEventException(TelemetryEventTypes.Exception, type?.Assembly.GetName().Name, type?.FullName, fromIntegrationBridge, callingMemberName, ex, version);
                _telemetryWriter.WriteEvent(Serialize(telemetryEvent), telemetryEvent.EventId);
            }
            catch (Exception caughtEx)
            {
                CrossSolutionCommon.SafeLogError("Failed to record exception telemetry", caughtEx, GetType());
            }
        }

        public void RecordException(Exception ex, Type type, [CallerMemberName] string callingMemberName = "")
        {
            RecordException(ex, type, false, callingMemberName);
        }

        /// <summary>
        /// T is inferred from the argument, so the serializer is built for the concrete event type.
        /// </summary>
        private static string Serialize<T>(T telemetry)
        {
            using (var writer = new StringWriter())
            {
                new XmlSerializer(typeof(T)).Serialize(writer, telemetry);
                return writer.ToString();
            }
        }
    }
}
