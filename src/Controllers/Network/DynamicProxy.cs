using System;
using System.Net;

namespace Intel.DSA.CommonCore.Controllers.Network
{
    /// <summary>
    /// The class represents an implementation of the <see cref="IWebProxy"/> interface that wraps another instance of <see cref="IWebProxy"/>. This is meant to be used when creating new instances of <see cref="HttpClient"/>
    /// where we have no way of setting the proxy in a reliable way in order to enable a client app to change the proxy configuration at any point during the app's lifetime and resuming normal operation. This class simply 
    /// reads the system <see cref="Proxy"/> before each and every retry attempt and can therefore be called a dynamic proxy.
    /// <br/><br/>
    /// Use this when instantiating any new <see cref="HttpClient"/> instance, i.e. <br/> 
    /// <code>new HttpClient(new HttpClientHandler() { UseProxy = true, Proxy = new DynamicProxy() }) { ... }</code>
    /// </summary>
    public class DynamicProxy : IWebProxy
    {
        /// <summary>
        /// Gets or sets the credentials that are used to authenticate your request to the proxy server.
        /// </summary>
        /// <value>
        /// An <see cref="ICredentials"/> that can be used to handle authentication to proxy server. There is no default value.
        /// </value>
        /// <seealso cref="IWebProxy.Credentials"/>
        public ICredentials Credentials 
        {
            // Every member fetches the system proxy afresh on each call. An HttpClientHandler
            // keeps the proxy object it was given, so this lets proxy changes made while the app
            // runs take effect without building a new handler. A value read here reflects the
            // system settings at the moment of the call.
            get => Proxy.Credentials;
            set => Proxy.Credentials = value;
        }

        /// <summary>
        /// Gets the <see cref="IWebProxy"/> used when connecting using the <see cref="DynamicProxy"/> class.
        /// This instance is retrieved using a call to <see cref="WebRequest.GetSystemWebProxy"/> in order to avoid infinite recursion.
        /// </summary>
        /// <seealso cref="WebRequest.GetSystemWebProxy"/>
        public static IWebProxy Proxy => WebRequest.GetSystemWebProxy();

        /// <summary>
        /// Returns the URI of a proxy.
        /// </summary>
        /// <param name="destination"> The <see cref="Uri"/> requested by the application. </param>
        /// <returns> A <see cref="Uri"/> instance that specifies the proxy: otherwise, <paramref name="destination" />. </returns>
        /// <exception cref="ArgumentNullException">The <paramref name="destination">destination</paramref> parameter is <see langword="null" />.</exception>
        /// <seealso cref="IWebProxy.GetProxy(Uri)"/>
        public Uri GetProxy(Uri destination) => Proxy.GetProxy(destination);

        /// <summary>
        /// Indicates that the proxy should not be used for the specified host.
        /// </summary>
        /// <param name="host"> The <see cref="Uri"/> of the host to check for proxy use. </param>
        /// <returns> <see langword="true" /> if the proxy server should not be used for the specified host: otherwise, <see langword="false" />. </returns>
        /// <exception cref="ArgumentNullException">The <paramref name="host">host</paramref> parameter is <see langword="null" />.</exception>
        public bool IsBypassed(Uri host) => Proxy.IsBypassed(host);
    }
}
