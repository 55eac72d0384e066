/*
 * Exception recorded in telemetry when a feed file's SHA-1 is blank, offering the three usual
 * Exception constructors.
 */
using System;

namespace Intel.DSA.CommonCore.Models.Telemetry
{
    public class HashBlankOrNullException : Exception
    {
        public HashBlankOrNullException()
        {
        }

        public HashBlankOrNullException(string message) : base(message)
        {
        }

        public HashBlankOrNullException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
