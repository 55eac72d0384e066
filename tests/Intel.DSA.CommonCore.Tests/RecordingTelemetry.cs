/*
 * Keeps every exception passed to either RecordException overload in one list and ignores the
 * type, member name and bridge flag. Tests can then assert on what a component reported.
 */
using System;
using System.Collections.Generic;
using Intel.DSA.CommonCore.Interfaces;

namespace Intel.DSA.CommonCore.Tests
{
    /// <summary>
    /// A caller's telemetry that keeps the exceptions it is given.
    /// </summary>
    public class RecordingTelemetry : ITelemetry
    {
        public List<Exception> Exceptions { get; } = new List<Exception>();

        public void RecordException(Exception ex, Type type, bool fromIntegrationBridge, string callingMemberName = "")
        {
            Exceptions.Add(ex);
        }

        public void RecordException(Exception ex, Type type, string callingMemberName = "")
        {
            Exceptions.Add(ex);
        }
    }
}
