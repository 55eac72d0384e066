using System;
using System.Linq;
using Intel.DSA.CommonCore.Enums;

namespace Intel.DSA.CommonCore.Helpers
{
    public static class InstallationHelpers
    {
        /// <summary>
        /// The value of a Name=Value argument, or null when the argument is absent.
        /// </summary>
        public static string GetArgValue(string argumentName, string[] args)
        {
            string prefix = argumentName + "=";
            // The prefix match ignores case and the first match wins, so "mode=a" before "MODE=b"
            // gives "a". A null args array, or a bare "Name" without "=", gives null. "Name="
            // gives an empty string.
            return args?.FirstOrDefault(a => a != null && a.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))?.Substring(prefix.Length);
        }

        /// <summary>
        /// Host of the DSA cloud service for the source environment
        /// </summary>
        public static string GetCloudHostname(SourceEnvironment sourceEnvironment)
        {
            switch (sourceEnvironment)
            {
                case SourceEnvironment.Dev:
                    return "dsacloud-dev.example";
                case SourceEnvironment.Qa:
                    return "dsacloud-qa.example";
                case SourceEnvironment.Staging:
                    return "dsacloud-preprod.example";
                // Any environment value not listed above falls back to this host.
                default:
                    return "dsacloud.example";
            }
        }
    }
}
