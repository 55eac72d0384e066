using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;

namespace Intel.DSA.CrossCommonCore.Helpers
{
    public static class NetworkHelpers
    {
        /// <summary>
        /// Key of the HTTP status code in an HttpRequestException's Data
        /// </summary>
        public const string STATUS_CODE_KEY = "StatusCode";

        /// <summary>
        /// True when the request failed because no name could be resolved or no network could be reached.
        /// </summary>
        public static bool IsNoInternetException(HttpRequestException ex)
        {
            if (ex.InnerException is WebException webException)
            {
                return webException.Status == WebExceptionStatus.NameResolutionFailure;
            }

            return ex.InnerException is SocketException socketException
                   && (socketException.SocketErrorCode == SocketError.HostNotFound || socketException.SocketErrorCode == SocketError.NetworkUnreachable);
        }

        /// <summary>
        /// True when the failure may come from the proxy, so that another client (other credentials, no proxy) may succeed.
        /// </summary>
        public static bool IsPossibleProxyError(HttpRequestException ex)
        {
            if (ex.Data[STATUS_CODE_KEY] is int statusCode)
            {
                return statusCode == (int)HttpStatusCode.ProxyAuthenticationRequired;
            }

            if (ex.InnerException is WebException webException)
            {
                return webException.Status == WebExceptionStatus.ProxyNameResolutionFailure
                       || webException.Status == WebExceptionStatus.ConnectFailure
                       || webException.Status == WebExceptionStatus.SecureChannelFailure
                       || webException.Status == WebExceptionStatus.ConnectionClosed;
            }

            return ex.InnerException is SocketException socketException
                   && socketException.SocketErrorCode == SocketError.ConnectionRefused;
        }

        public static void AddStatusCode(HttpRequestException ex, int statusCode)
        {
            ex.Data[STATUS_CODE_KEY] = statusCode;
        }

        /// <summary>
        /// The values of a response header joined by commas, or null when it is absent or cannot be read.
        /// </summary>
        public static string GetCustomResponseHeaderNoExceptions(HttpResponseHeaders headers, string name)
        {
            try
            {
                return headers.TryGetValues(name, out var values) ? string.Join(",", values.ToArray()) : null;
            }
            catch
            {
                return null;
            }
        }
    }
}
