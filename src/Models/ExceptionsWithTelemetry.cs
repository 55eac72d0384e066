namespace Intel.DSA.CommonCore.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Exceptions With Telemetry class
    /// </summary>
    public class ExceptionsWithTelemetry : Exception
    {
        /// <summary>
        /// GET and SET exception list
        /// </summary>
        public List<ExceptionWithTelemetry> ExceptionList { get; set; }

        /// <summary>
        /// Constructor for Exceptions With Telemetry
        /// </summary>
        /// <param name="exceptionList">Exception List given</param>
        public ExceptionsWithTelemetry(List<ExceptionWithTelemetry> exceptionList)
        {
            // The list is stored by reference and may be null. Message is the default Exception
            // text.
            ExceptionList = exceptionList;
        }

        /// <summary>
        /// Construct for ExceptionsWithTelemetry
        /// </summary>
        /// <param name="exceptionList">exception list</param>
        /// <param name="message">message</param>
        public ExceptionsWithTelemetry(List<ExceptionWithTelemetry> exceptionList, string message)
            : base(message)
        {
            ExceptionList = exceptionList;
        }

        /// <summary>
        /// ExceptionsWithTelemetry contruction
        /// </summary>
        /// <param name="exceptionList">exception list</param>
        /// <param name="message">message</param>
        /// <param name="innerException">innerException</param>
        public ExceptionsWithTelemetry(List<ExceptionWithTelemetry> exceptionList, string message, Exception innerException)
            : base(message, innerException)
        {
            // The innerException is kept apart from ExceptionList and is never added to it.
            ExceptionList = exceptionList;
        }
    }
}
