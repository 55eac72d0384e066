namespace Intel.DSA.CommonCore.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Exception Class
    /// </summary>
    public class ExceptionWithTelemetry : Exception
    {
        /// <summary>
        /// Get and Set TelemetryEventDetails
        /// </summary>
        public Dictionary<TelemetryEventDetail, BaseDetailValue> TelemetryEventDetails { get; set; }

        /// <summary>
        /// Get and Set ApiFailureKind
        /// </summary>
        public TelemetryScanFailureKind ApiFailureKind { get; set; }

        /// <summary>
        /// Default Construct
        /// </summary>
        /// <param name="apiFailureKind">API Failure Kind</param>
        /// <param name="telemetryEventDetails">Telemetry Event Details</param>
        public ExceptionWithTelemetry(TelemetryScanFailureKind apiFailureKind, Dictionary<TelemetryEventDetail, BaseDetailValue> telemetryEventDetails)
        {
            // The base Exception is built without a message, so Message holds the default text
            // from Exception.
            ApiFailureKind = apiFailureKind;
            // The dictionary is stored by reference and may be null. Later changes by the caller
            // show up here.
            TelemetryEventDetails = telemetryEventDetails;
        }

        /// <summary>
        /// ExceptionWithTelemetry Constructor
        /// </summary>
        /// <param name="apiFailureKind">apiFailureKind</param>
        /// <param name="telemetryEventDetails">telemetryEventDetails</param>
        /// <param name="message">message</param>
        public ExceptionWithTelemetry(TelemetryScanFailureKind apiFailureKind, Dictionary<TelemetryEventDetail, BaseDetailValue> telemetryEventDetails, string message)
            : base(message)
        {
            ApiFailureKind = apiFailureKind;
            TelemetryEventDetails = telemetryEventDetails;
        }
        
        /// <summary>
        /// ExceptionWithTelemetry constructor
        /// </summary>
        /// <param name="apiFailureKind">API Failure Kind</param>
        /// <param name="innerException">InnerException</param>
        public ExceptionWithTelemetry(TelemetryScanFailureKind apiFailureKind, Exception innerException)
            : base(innerException.Message, innerException)
        {
            // The base call reads innerException.Message, so a null innerException throws before
            // this body runs.
            ApiFailureKind = apiFailureKind;
            // Always a new empty dictionary, so callers can add details without a null check.
            TelemetryEventDetails = new Dictionary<TelemetryEventDetail, BaseDetailValue>();
        }

        /// <summary>
        /// ExceptionWithTelemetry constructor
        /// </summary>
        /// <param name="apiFailureKind">API Failure Kind</param>
        /// <param name="telemetryEventDetails">Telemetry Event Details</param>
        /// <param name="innerException">innerException</param>
        public ExceptionWithTelemetry(TelemetryScanFailureKind apiFailureKind, Dictionary<TelemetryEventDetail, BaseDetailValue> telemetryEventDetails, Exception innerException)
            : base(innerException.Message, innerException)
        {
            // As in the constructor above, a null innerException fails in the base call.
            ApiFailureKind = apiFailureKind;
            TelemetryEventDetails = telemetryEventDetails;
        }
    }
}
