/*
 * Exception or info event. The parametered constructor records where the event came from and the
 * exception's type name and message. It then encodes the origin and event kind as a prefix on
 * ExceptionType and caps Message for the XML.
 */
using Intel.DSA.CommonCore.Enums;
using System;
using System.Xml.Serialization;

namespace Intel.DSA.CommonCore.Models.Telemetry
{
    [XmlRoot("DSAExceptionEvent", Namespace = "https://www.intel.com")]
    public class TelemetryEventException : TelemetryEventBase
    {
        [XmlElement(IsNullable = true)]
        public string Module
        {
            get;
            set;
        }

        [XmlElement(IsNullable = true)]
        public string ClassName
        {
            get;
            set;
        }

        [XmlElement(IsNullable = true)]
        public string MethodName { get; set; }
        
        [XmlElement(IsNullable = true)]
        public string ExceptionType { get; set; }
        
        [XmlElement(IsNullable = true)]
        public string Message { get; set; }


        /// <summary>
        /// Sets EventId here as well, so it is Exception even for an instance created by
        /// XmlSerializer.
        /// </summary>
        public TelemetryEventException()
        {
            EventId = TelemetryEventIds.Exception;
        }


        public TelemetryEventException(Enums.TelemetryEventTypes eventType, string module, string className, bool fromIntegrationBridge, string methodName, Exception ex, string version)
            : base(version)
        {
            EventId = TelemetryEventIds.Exception;
            Module = module;
            ClassName = className;
            MethodName = methodName;
            ExceptionType = ex?.GetType().Name;
            Message = ex != null ? ex.Message : null;
            string prefix = "";

            // The bridge flag is checked before the Info check. A bridge Info event gets FB:Inf:
            // and a bridge exception FB:Err:, a non-bridge Info event gets SV:Inf: and a
            // non-bridge exception just Err:; other types get FB: or nothing.
            if (fromIntegrationBridge)
            {
                prefix = "FB:";
            }
            else if (eventType == Enums.TelemetryEventTypes.Info)
            {
                prefix = "SV:";
            }

            switch (eventType)
            {
                case Enums.TelemetryEventTypes.Info:
                    prefix += "Inf:";
                    break;

                case Enums.TelemetryEventTypes.Exception:
                    prefix += "Err:";
                    break;
            }

            // With a null exception, ExceptionType is null and the concatenation leaves only the
            // prefix, which may be empty.
            ExceptionType = prefix + ExceptionType;

            // Over 100 characters, the first 97 are kept plus three dots, so a 150-character
            // message becomes exactly 100.
            if (Message != null && Message.Length > 100)
            {
                Message = Message.Substring(0, 97) + "...";
            }
        }
    }
}
