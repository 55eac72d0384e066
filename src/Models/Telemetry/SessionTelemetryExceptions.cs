/*
 * Declares fourteen exception types with no extra state, each used to signal one specific session,
 * download-cache, network-pull or version-lookup failure by its type alone. Every type offers the
 * three usual constructors: none, message, and message with an inner exception.
 */
using System;

namespace Intel.DSA.CommonCore.Models.Telemetry
{
    /// <summary>
    /// Callers tell these apart only by type, because none adds fields or overrides behaviour.
    /// </summary>
    public class SessionWrongLanguageException : Exception
    {
        /// <summary>
        /// Passing string.Empty makes Message empty instead of the runtime's generic "Exception of
        /// type ... was thrown" text.
        /// </summary>
        public SessionWrongLanguageException() : base(string.Empty)
        {
        }

        public SessionWrongLanguageException(string message) : base(message)
        {
        }

        /// <summary>
        /// Keeps the causing exception as InnerException so the original stack trace stays
        /// available.
        /// </summary>
        public SessionWrongLanguageException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    public class SessionWrongSourceEnvironmentException : Exception
    {
        public SessionWrongSourceEnvironmentException() : base(string.Empty)
        {
        }

        public SessionWrongSourceEnvironmentException(string message) : base(message)
        {
        }

        public SessionWrongSourceEnvironmentException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    public class SessionWrongOverrideIntelDetectionException : Exception
    {
        public SessionWrongOverrideIntelDetectionException() : base(string.Empty)
        {
        }

        public SessionWrongOverrideIntelDetectionException(string message) : base(message)
        {
        }

        public SessionWrongOverrideIntelDetectionException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    public class SessionWrongBetaOptInException : Exception
    {
        public SessionWrongBetaOptInException() : base(string.Empty)
        {
        }

        public SessionWrongBetaOptInException(string message) : base(message)
        {
        }

        public SessionWrongBetaOptInException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    public class SessionNoProgressAvailableException : Exception
    {
        public SessionNoProgressAvailableException() : base(string.Empty)
        {
        }

        public SessionNoProgressAvailableException(string message) : base(message)
        {
        }

        public SessionNoProgressAvailableException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    public class SessionRequestProcessingException : Exception
    {
        public SessionRequestProcessingException() : base(string.Empty)
        {
        }

        public SessionRequestProcessingException(string message) : base(message)
        {
        }

        public SessionRequestProcessingException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// The same three-constructor pattern as the session exceptions above.
    /// </summary>
    public class PopulateSessionPopulateFailedException : Exception
    {
        public PopulateSessionPopulateFailedException() : base(string.Empty)
        {
        }

        public PopulateSessionPopulateFailedException(string message) : base(message)
        {
        }

        public PopulateSessionPopulateFailedException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    public class InvalidDownloadRecordIdException : Exception
    {
        public InvalidDownloadRecordIdException() : base(string.Empty)
        {
        }

        public InvalidDownloadRecordIdException(string message) : base(message)
        {
        }

        public InvalidDownloadRecordIdException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    public class NoVersionFromNetworkPullException : Exception
    {
        public NoVersionFromNetworkPullException() : base(string.Empty)
        {
        }

        public NoVersionFromNetworkPullException(string message) : base(message)
        {
        }

        public NoVersionFromNetworkPullException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    public class NoVersionFromConfigurationDataException : Exception
    {
        public NoVersionFromConfigurationDataException() : base(string.Empty)
        {
        }

        public NoVersionFromConfigurationDataException(string message) : base(message)
        {
        }

        public NoVersionFromConfigurationDataException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// The download-cache exceptions separate three cases: no data, stale data, and an error while
    /// accessing the cache.
    /// </summary>
    public class NoDataFromDownloadCacheException : Exception
    {
        public NoDataFromDownloadCacheException() : base(string.Empty)
        {
        }

        public NoDataFromDownloadCacheException(string message) : base(message)
        {
        }

        public NoDataFromDownloadCacheException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    public class StaleDataFromDownloadCacheException : Exception
    {
        public StaleDataFromDownloadCacheException() : base(string.Empty)
        {
        }

        public StaleDataFromDownloadCacheException(string message) : base(message)
        {
        }

        public StaleDataFromDownloadCacheException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    public class ErrorAccessingDownloadCacheException : Exception
    {
        public ErrorAccessingDownloadCacheException() : base(string.Empty)
        {
        }

        public ErrorAccessingDownloadCacheException(string message) : base(message)
        {
        }

        public ErrorAccessingDownloadCacheException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// The last type; like the rest, its parameterless form has an empty Message.
    /// </summary>
    public class NetworkPullFailedException : Exception
    {
        public NetworkPullFailedException() : base(string.Empty)
        {
        }

        public NetworkPullFailedException(string message) : base(message)
        {
        }

        public NetworkPullFailedException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
