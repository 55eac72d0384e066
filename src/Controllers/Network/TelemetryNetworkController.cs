/*
 * Checks whether a URL can be reached over HTTP, trying a series of HttpClient configurations so a
 * proxy problem with one can be retried through the next. The constructor installs a process-wide
 * certificate validation callback when none is set and builds up to three clients with a 5-second
 * timeout. SetUserAgent must be called once before SendGetRequest, which refuses to send without
 * it. SendGetRequest walks the clients in creation order, moving on only when NetworkHelpers
 * classes a failure as a possible proxy error, and reports every outcome as a bool with errors
 * logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Intel.DSA.CommonCore.Controllers.Computer;
using Intel.DSA.CommonCore.Controllers.Telemetry;
using Intel.DSA.CommonCore.Enums;
using Intel.DSA.CommonCore.Interfaces;
using Intel.DSA.CommonCore.Models.Network;
using Intel.DSA.CrossCommonCore.Helpers;
using Intel.DSA.CrossCommonCore.Models;

namespace Intel.DSA.CommonCore.Controllers.Network
{
    public class TelemetryNetworkController 
    {
        /// <summary>
        /// Milliseconds for each client's Timeout; a request that runs past it surfaces as
        /// TaskCanceledException in SendGetRequest.
        /// </summary>
        private const int RESPONSE_TIMEOUT = 5000;

        private readonly ILogging _logging;

        /// <summary>
        /// Order matters: SendGetRequest tries the dynamic proxy without credentials, then with
        /// default credentials, then the plain client; any that failed to construct are absent, so
        /// the list may be shorter or empty.
        /// </summary>
        private readonly List<HttpClient> _httpClients;
        private UserAgent _userAgent;

        public TelemetryNetworkController(ILogging logging)
        {
            if (logging == null)
            {
                throw new ArgumentNullException(nameof(logging));
            }

            _logging = logging;
            
            // Affects the whole process through ServicePointManager, not just this instance's
            // clients.
            InitializeSecurity();

            this._httpClients = InitializeHttpClients();
        }

        public UserAgent GetUserAgent() {
            return _userAgent;
        }

        /// <summary>
        /// One-shot: the first agent wins and later calls return false without touching headers.
        /// Each client gets two product tokens, name/version and a comment, e.g. ProgramName App
        /// with version 1.0 adds App/1.0. Because the field is set before the headers are built, an
        /// exception while building them still leaves the agent recorded.
        /// </summary>
        public bool SetUserAgent(UserAgent userAgent) {
            if (_userAgent != null) {
                return false;
            }

            _userAgent = userAgent;

            ProductInfoHeaderValue programNameHeader = new ProductInfoHeaderValue(_userAgent.ProgramName, _userAgent.ProgramVersion);
            ProductInfoHeaderValue commentHeader = new ProductInfoHeaderValue(_userAgent.Comment);

            foreach(HttpClient httpClient in _httpClients) {
                httpClient.DefaultRequestHeaders.UserAgent.Add(programNameHeader);
                httpClient.DefaultRequestHeaders.UserAgent.Add(commentHeader);
            }

            return true;
        }

        public async Task<bool> SendGetRequest(Uri requestUri) {
            try {
                // Without an agent nothing is sent and false is returned.
                if (_userAgent == null) {
                    _logging.TraceError($"User agent not set for {requestUri}", GetType(), "SendGetRequest");
                    return false;
                }

                foreach (HttpClient httpClient in _httpClients) {
                    try {
                        // The first client that gets a success status ends the loop with true.
                        await SendHeadRequestAsync(httpClient, requestUri);
                        return true;
                    } catch(HttpRequestException caughtEx) {
                        // A no-internet failure is rethrown as NoInternetException, but the outer
                        // catch turns it into a logged error and false, so the remaining clients
                        // are not tried.
                        if (NetworkHelpers.IsNoInternetException(caughtEx))
                        {
                            throw new NoInternetException(requestUri.ToString(), caughtEx.InnerException);
                        }

                        // Only failures that look like proxy errors fall through to the next
                        // client; anything else is rethrown and likewise ends as a logged false.
                        if (!NetworkHelpers.IsPossibleProxyError(caughtEx))
                        {
                            throw ;
                        }

                        _logging.TraceError($"Failed to send request to {requestUri}. Trying next HttpClient.", caughtEx, GetType(), "SendGetRequest");
                    }
                }

                // Reached when every client hit a proxy-like error, or when the client list is
                // empty.
                _logging.TraceError($"All HttpClients failed to send HEAD request to {requestUri}", GetType(), "SendGetRequest");
            }
            catch (TaskCanceledException caughtEx) {
                /* Most likely a timeout issue, log it and move on */
                _logging.TraceWarning($"TaskCanceledException while sending HEAD request to {requestUri}", caughtEx, GetType(), "SendGetRequest");
            }
            catch (Exception caughtEx) {
                // Also catches the exceptions rethrown inside the loop.
                _logging.TraceError($"Failed to send HEAD request to {requestUri}", caughtEx, GetType(), "SendGetRequest");
            }

            return false;
        }

        private void InitializeSecurity()
        {
            // Installs the callback and pins TLS 1.2 only when no callback is registered yet, so
            // the first instance's logger serves all later validations in the process and a
            // callback set elsewhere is left in place.
            if (ServicePointManager.ServerCertificateValidationCallback == null)
            {
                ServicePointManager.ServerCertificateValidationCallback = RemoteServerCertificateValidationCallback;

                /* Explicitly use TLS 1.2 so that the server certificate validation succeeds. */
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            }
        }

        private bool RemoteServerCertificateValidationCallback(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            bool isValidCert = false;
            if (sslPolicyErrors == SslPolicyErrors.None)
            {
                isValidCert = true;
            }

            if (!isValidCert)
            {
                string requestUri = string.Empty;

                // The host is taken from the sender when it is a string or an HttpWebRequest; any
                // other sender logs an empty host.
                if (sender is string stringsRequestUri)
                {
                    requestUri = stringsRequestUri;
                }
                else if (sender is HttpWebRequest webRequest)
                {
                    requestUri = webRequest.RequestUri.Host;
                }

                _logging.TraceError($"Server certificate validation failed ({sslPolicyErrors}) for {requestUri}", typeof(TelemetryNetworkController), "RemoteServerCertificateValidationCallback");
                // A new settings reader is built on each failed validation; in the Dev source
                // environment the certificate is accepted despite the errors, otherwise false is
                // returned.
                ISettingsRead settings = new TelemetrySettingsReadController(_logging, new RegistryController());
                if (settings.GetSourceEnvironment() == SourceEnvironment.Dev)
                {
                    return true;
                }
            }

            return isValidCert;
        }

        /// <summary>
        /// Each client is built in its own try so one failing configuration does not stop the
        /// others from being created.
        /// </summary>
        private List<HttpClient> InitializeHttpClients()
        {
            List<HttpClient> retHttpClient = new List<HttpClient>();

            // No creds + proxy
            try
            {
                retHttpClient.Add(CreateDynamicHttpClient(null));
            }
            catch (Exception ex)
            {
                _logging.TraceError("Failed to create http client with no credentials + dynamic proxy", ex, GetType(), "InitializeHttpClients");
            }

            // Default creds + proxy
            try
            {
                retHttpClient.Add(CreateDynamicHttpClient(CredentialCache.DefaultNetworkCredentials));
            }
            catch (Exception ex)
            {
                _logging.TraceError("Failed to create http client with default credentials + dynamic proxy", ex, GetType(), "InitializeHttpClients");
            }

            // Fallback w/o creds no proxy
            try
            {
                retHttpClient.Add(CreateHttpClient());
            }
            catch (Exception ex)
            {
                _logging.TraceError("Failed to create fallback http client", ex, GetType(), "InitializeHttpClients");
            }

            return retHttpClient;
        }

        private static HttpClient CreateDynamicHttpClient(ICredentials credentials)
        {
            // The proxy always authenticates with the default credentials, while the credentials
            // argument reaches only the handler; null leaves the handler's credentials unset.
            IWebProxy proxy = new DynamicProxy { Credentials = CredentialCache.DefaultCredentials };
            var httpHandler = new HttpClientHandler { Proxy = proxy, UseProxy = true };
            if (credentials != null)
            {
                httpHandler.Credentials = credentials;
            }

            HttpClient httpClient = new HttpClient(httpHandler) { Timeout = TimeSpan.FromMilliseconds(RESPONSE_TIMEOUT) };

            return httpClient;
        }

        private static HttpClient CreateHttpClient()
        {
            // Default handler without DynamicProxy or explicit credentials, with the same timeout
            // as the other clients.
            return new HttpClient { Timeout = TimeSpan.FromMilliseconds(RESPONSE_TIMEOUT) };
        }

        private async Task SendHeadRequestAsync(HttpClient httpClient, Uri requestUri) {
            // Sends a GET request and disposes the response when done.
            using (var response = await httpClient.SendAsync(new HttpRequestMessage(HttpMethod.Get, requestUri))) {
                // The log strings are built before the status check so the finally block can write
                // them on success and failure alike; if SendAsync itself throws, nothing is logged
                // here.
                string requestLogMessage = $"Request - Url: {requestUri};UserAgent: {httpClient.DefaultRequestHeaders.UserAgent};Verb: GET";
                string responseLogMessage = $"Response - Url: {requestUri};X-DSA-Version: {NetworkHelpers.GetCustomResponseHeaderNoExceptions(response.Headers, "X-DSA-Version")}";
                // The numeric status, e.g. a 404 response logs "404".
                string responseLogData = ((int) response.StatusCode).ToString();
                try
                {
                    response.EnsureSuccessStatusCode();
                }
                catch (HttpRequestException exception)
                {
                    // Records the status code on the exception through NetworkHelpers before it
                    // propagates to SendGetRequest's classification.
                    NetworkHelpers.AddStatusCode(exception, (int)(response.StatusCode));
                    throw;
                }
                finally
                {
                    _logging.TraceInformation(requestLogMessage, GetType(), "SendHeadRequestAsync");
                    _logging.TraceInformation(responseLogMessage, responseLogData, GetType(), "SendHeadRequestAsync");
                }
            }
        }
    }
}
