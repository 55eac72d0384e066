using System;
using System.Runtime.CompilerServices;

namespace Intel.DSA.CommonCore.Interfaces
{
    /// <summary>
    /// Records exceptions to telemetry; implemented by TelemetryController.
    /// </summary>
    public interface ITelemetry
    {
        void RecordException(Exception ex, Type type, bool fromIntegrationBridge, [CallerMemberName] string callingMemberName = "");
        void RecordException(Exception ex, Type type, [CallerMemberName] string callingMemberName = "");
    }
}
