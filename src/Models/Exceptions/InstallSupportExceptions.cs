/*
 * Declares three exception types that add no fields or members of their own. Each one carries only
 * a message, an inner exception, or nothing, so a catch block can tell them apart by type alone.
 */
using System;

namespace Intel.DSA.CommonCore.Models.Exceptions
{
    class RunningInstallersException : Exception
    {
        internal RunningInstallersException()
        {
        }

        internal RunningInstallersException(string message)
            : base(message)
        {
        }
    }

    class RunInstallException : Exception
    {
        /// <summary>
        /// A null message makes Message fall back to the runtime's default sentence naming the
        /// type. The wrapped failure stays reachable through InnerException.
        /// </summary>
        internal RunInstallException(Exception innerException)
            : base(null, innerException)
        {
        }
    }

    class NewMutexTimeoutException : Exception
    {
        public NewMutexTimeoutException()
        {
        }

        public NewMutexTimeoutException(string message)
            : base(message)
        {

        }

        public NewMutexTimeoutException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
