/*
 * A custom exception whose three constructors all pass through to Exception. The parameterless one
 * sets an empty message instead of the runtime default.
 */
using System;

namespace Intel.DSA.CommonCore.Models.Telemetry
{
    public class NullDsaVersionDetailsException : Exception
    {
        public NullDsaVersionDetailsException()
            : base(String.Empty)
        { }

        public NullDsaVersionDetailsException(string message) :
            base(message)
        { }

        public NullDsaVersionDetailsException(string message, Exception inner) :
            base(message, inner)
        { }
    }
}
