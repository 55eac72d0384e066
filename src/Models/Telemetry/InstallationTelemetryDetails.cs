/*
 * Data-contract telemetry context for an installation. It holds an optional source environment, an
 * invoked program name, a request initiator and a list of calling-process filters. The
 * CommandLineArgs property renders these as a space-separated argument string, and set fields
 * produce key=value pairs.
 */
using Intel.DSA.CommonCore.Enums;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Intel.DSA.CommonCore.Models.Telemetry
{
    [DataContract]
    public class InstallationTelemetryDetails
    {
        [DataMember]
        public SourceEnvironment? SourceEnvironment { get; set; }
        [DataMember]
        public TelemetryInvokedProgramName? InvokedProgramName { get; set; }
        [DataMember]
        public TelemetryRequestInitiator? RequestInitiator { get; set; }

        [DataMember]
        public List<int> CallingProcessIdFilters { get; set; }

        /// <summary>
        /// Each set optional field adds "key=value " with a trailing space, and each filter adds "
        /// callingProcessId=N" with a leading space. Trim removes only the outer spaces. With just
        /// SourceEnvironment set and one filter of 42, the result is the source-environment pair,
        /// then two spaces, then "callingProcessId=42". With nothing set, the result is an empty
        /// string.
        /// </summary>
        public string CommandLineArgs
        {
            get
            {
                StringBuilder commandLineArgs = new StringBuilder();

                if (SourceEnvironment.HasValue)
                {
                    // Interpolating the nullable directly prints the same text as Value would,
                    // because HasValue was checked first.
                    commandLineArgs.Append($"{TelemetryCommandLineArg.DsaSourceEnvironment}={SourceEnvironment} ");
                }
                if (InvokedProgramName.HasValue)
                {
                    commandLineArgs.Append($"{TelemetryCommandLineArg.DsaInvokedProgramName}={InvokedProgramName.Value} ");
                }
                if (RequestInitiator.HasValue)
                {
                    commandLineArgs.Append($"{TelemetryCommandLineArg.DsaRequestInitiator}={RequestInitiator.Value} ");
                }
                // A null list, for example one assigned through the public setter, is treated as
                // empty, so no filters are written.
                foreach (var callingProcessIdFilter in CallingProcessIdFilters ?? new List<int>())
                {
                    commandLineArgs.Append($" callingProcessId={callingProcessIdFilter}");
                }

                return commandLineArgs.ToString().Trim(' ');
            }
        }

        public InstallationTelemetryDetails()
        {
            CallingProcessIdFilters = new List<int>();
        }
        /// <summary>
        /// The filter list always starts empty. Callers give the source environment, and the other
        /// two values default to unset.
        /// </summary>
        public InstallationTelemetryDetails(SourceEnvironment? sourceEnvironment, TelemetryInvokedProgramName? invokedProgramName = null, TelemetryRequestInitiator? requestInitiator = null)
        {
            CallingProcessIdFilters = new List<int>();
            SourceEnvironment = sourceEnvironment;
            InvokedProgramName = invokedProgramName;
            RequestInitiator = requestInitiator;
        }
    }
}
