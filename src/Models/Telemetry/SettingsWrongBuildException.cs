/*
 * A custom exception with three constructors that pass through to Exception. Without arguments its
 * Message is empty rather than the runtime's default text.
 */
using System;

namespace Intel.DSA.CommonCore.Models.Telemetry
{
    public class SettingsWrongBuildException : Exception
    {
        public SettingsWrongBuildException()
            : base(String.Empty)
        { }

        public SettingsWrongBuildException(string message) :
            base(message)
        { }

        public SettingsWrongBuildException(string message, Exception inner) :
            base(message, inner)
        { }
    }
}
