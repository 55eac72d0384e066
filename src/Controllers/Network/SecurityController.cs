using Intel.DSA.CommonCore.Enums;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace Intel.DSA.CommonCore.Controllers.Network
{
    /// <summary>
    /// Provides security related application specific functionalities such as SHA hashing.
    /// </summary>
    public static class SecurityController
    {
        /// <summary>
        /// This is the single production host name used for downloading packages
        /// </summary>
        private const string PRODUCTION_PACKAGE_DOWNLOAD_HOST = "downloads.vendor.example";

        /// <summary>
        /// This is the set of valid host names we can use in the Pre-Prod and Test environments for testing
        /// </summary>
        private static readonly List<Regex> _testPacakgeDownloadHostPatterns = new List<Regex>()
        {
           new Regex(@"^downloads\.vendor\.example$",                         RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.Singleline),
           new Regex(@"^[a-z0-9]+\.cloudfront\.net$",                         RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.Singleline),
        };

        /// <summary>
        /// Validates the sender <see cref="Uri">URI</see> of the request.
        /// <para>This is to validate that the incoming message is coming from a technology that we own, even though we could not validate exactly which technology.</para>
        /// </summary>
        /// <param name="uri">The <see cref="Uri">URI</see> of the sender that we want to validate.</param>
        /// <returns>Whether the sender <see cref="Uri">URI</see> is a valid sender <see cref="Uri">URI</see> or not.</returns>
        public static bool ValidateUri(Uri uri)
        {
            // Make sure of the validity, i.e. the host is in our own domain
            if (!uri.Host.EndsWith(".vendor.example", StringComparison.OrdinalIgnoreCase))
                return false;

            // Make sure the request falls on HTTPS
            if (!uri.Scheme.Equals(Uri.UriSchemeHttps, StringComparison.OrdinalIgnoreCase))
                return false;

            // Reaching here means the host ends in ".vendor.example" and the scheme is HTTPS.
            // Because of the leading dot in the suffix, the bare "vendor.example" host fails.
            return true;
        }

        /// <summary>
        /// Determines whether the supplied URL is a valid URL for the set source
        /// </summary>
        /// <param name="downloadUrl"></param>
        /// <param name="sourceEnvironment"></param>
        /// <returns></returns>
        internal static bool VerifyDownloadUrl(string downloadUrl, SourceEnvironment sourceEnvironment)
        {
            // A null, relative or malformed URL makes the Uri constructor throw, and the catch
            // below turns that into false. Production accepts only the exact host. Every other
            // environment accepts that host or a cloudfront.net host whose single subdomain label
            // holds only letters and digits, since the patterns are anchored at both ends.
            try
            {
                //for us to use this URL it must have a URI and it must be an absolute URI
                var uri = new Uri(downloadUrl, UriKind.Absolute);

                //it must also be HTTPS protocol
                if (!uri.Scheme.Equals("https", StringComparison.OrdinalIgnoreCase))            
                    return false;

                //for the Production environment we have one single host name we accept URLs pointing to
                if (sourceEnvironment == SourceEnvironment.Production)
                    return uri.Host.Equals(PRODUCTION_PACKAGE_DOWNLOAD_HOST, StringComparison.OrdinalIgnoreCase);

                //for the non Production environments we have more dynamic scenarios, where we check the host name against a set of compiled regular expressions we created earlier
                foreach (var regex in _testPacakgeDownloadHostPatterns)
                    if (regex.IsMatch(uri.Host))
                        return true;

                //if we didn't find a match yet that means this is an invalid URL for the set environment
                return false;
            }
            //if anything went wrong, the URL was not valid
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Calculates the file hash for a Download Center file
        /// </summary>
        /// <param name="filePathToHash">The path to the file we want to hash</param>
        /// <returns>A lowercase string representation of the SHA1 hash of the file</returns>
        public static string CalculateDownloadCenterFileHash(string filePathToHash)
        {
            using var sha1 = SHA1.Create();
            var bytes = CalculateFileHash(filePathToHash, sha1);
            // "x2" gives lowercase hex, 40 characters for a 20-byte SHA1. CalculateDsaHash uses
            // uppercase, so comparisons against these strings must match the case.
            return ConvertByteArrayToString(bytes, "x2");
        }

        /// <summary>
        /// Calculates the hash for the given contents
        /// </summary>
        /// <param name="contents">The contents we want to hash</param>
        /// <returns>A <b>uppercase</b> string representation of the SHA1 hash of the contents</returns>
        public static string CalculateDsaHash(byte[] contents)
        {
            using var sha1 = SHA1.Create();
            var bytes = sha1.ComputeHash(contents);
            // "X2" gives uppercase hex.
            return ConvertByteArrayToString(bytes, "X2");
        }

        /// <summary>
        /// Calculates the file hash for the given file
        /// </summary>
        /// <param name="filePathToHash">The path to the file we want to hash</param>
        /// <returns>A <b>uppercase</b> string representation of the SHA1 hash of the file</returns>
        public static string CalculateDsaHash(string filePathToHash)
        {
            using var sha1 = SHA1.Create();
            var bytes = CalculateFileHash(filePathToHash, sha1);
            return ConvertByteArrayToString(bytes, "X2");
        }

        /// <summary>
        /// Calculates the file hash for the given file using the given hash algorithm
        /// </summary>
        /// <param name="filePathToHash">The path to the file we want to hash</param>
        /// <param name="hashAlgorithm">The hash algorithm we want to hash the file with</param>
        /// <returns>A byte array of the hash of the file</returns>
        private static byte[] CalculateFileHash(string filePathToHash, HashAlgorithm hashAlgorithm)
        {
            using FileStream fs = File.OpenRead(filePathToHash);
            // ComputeHash reads the stream to its end. A missing or locked file throws from
            // File.OpenRead to the caller.
            return hashAlgorithm.ComputeHash(fs);
        }

        /// <summary>
        /// Calculates the hash value of a string, in a deterministic (but not crypto sensitive) way for the purposes of uniquely identifying unique pre-release customers
        /// </summary>
        /// <param name="stringToHash">the string that we want to hash</param>
        /// <returns>A lower case string representation of the SHA512 hash</returns>
        public static string CalculateTelemetryHash(string stringToHash)
        {
            using var sha512 = SHA512.Create();
            // A null string makes GetBytes throw. UTF-8 keeps the hash the same across machines,
            // and the 64-byte result becomes 128 hex characters.
            var bytes = sha512.ComputeHash(Encoding.UTF8.GetBytes(stringToHash));
            return ConvertByteArrayToString(bytes, "x2");
        }
            
        /// <summary>
        /// Converts a byte array to a string using the supplied format
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        private static string ConvertByteArrayToString(byte[] bytes, string format)
        {
            // Convert an array of bytes to string.
            var hashBuilder = new StringBuilder();
            // The two-digit format pads each byte, so 0x0A becomes "0a" and not "a"; this keeps
            // the string length fixed.
            foreach (byte theByte in bytes)
                hashBuilder.Append(theByte.ToString(format));

            // An empty array gives an empty string.
            return hashBuilder.ToString();
        }    
    }
}
