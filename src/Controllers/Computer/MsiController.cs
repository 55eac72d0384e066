/*
 * Reads installed MSI program versions from the LocalMachine Uninstall and Installer\UpgradeCodes
 * registry keys. GetVersion accepts only Guid detection and goes through Global.Registry.
 * GetVersionFromUpgradeCode lists the product codes stored under an upgrade code and keeps the
 * highest DisplayVersion among them. The UpgradeCodes key names GUIDs in a 32-character packed
 * form, which EncodeGuid builds and DecodeGuid turns back into a Guid.
 */
using DSAClientCore.Interfaces;
using DSAServiceCore.Models;
using Intel.DSA.CommonCore.Helpers;
using Intel.DSA.CommonCore.Interfaces;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Text;

namespace Intel.DSA.CommonCore.Controllers.Computer
{
    public class MsiController : IVersionDetection
    {
        private readonly ILogging _logging;

        public MsiController(ILogging logging)
        {
            _logging = logging;
        }

        /// <summary>
        /// The installed version of the program whose MSI product code is the query (Guid detection), read through Global.Registry.
        /// </summary>
        /// <returns>The version, or null when the program is not installed or the detection is not by Guid</returns>
        public string GetVersion(DetectionType detectionType, string query)
        {
            // Any other detection type, or a query that is not a parseable GUID, gives null rather
            // than an exception.
            if (detectionType != DetectionType.Guid || !Guid.TryParse(query, out Guid productCode))
            {
                return null;
            }

            return GetVersionFromProductCode(productCode, Global.Registry);
        }

        public string GetVersionFromProductCode(Guid productCode, IRegistry registry)
        {
            // The triple braces produce literal braces around the default hyphenated GUID text, so
            // the key name looks like Uninstall\{xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx}.
            string productKey = $@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{{{productCode}}}";
            using (var key = registry.GetRegistryKey(RegistryHive.LocalMachine, productKey, false))
            {
                if(key != null)
                {
                    return registry.GetStringValue(key, "DisplayVersion");
                }
            }
            return null;
        }
        public string GetVersionFromUpgradeCode(Guid upgradeCode, IRegistry registry)
        {
            // An empty list, when the upgrade key is missing or has no values, leaves
            // latestVersion null.
            List<Guid> productCodes = GetProductCodesFromUpgradeCode(upgradeCode, registry);
            string latestVersion = null;
            foreach(var productCode in productCodes)
            {
                string productCodeVersion = GetVersionFromProductCode(productCode, registry);
                // The first product code always sets latestVersion; later ones replace it only
                // when CompareVersionStrings reports them greater.
                if(latestVersion == null || Common.CompareVersionStrings(productCodeVersion, latestVersion, _logging) > 0)
                {
                    latestVersion = productCodeVersion;
                }
            }
            return latestVersion;
        }
        public List<Guid> GetProductCodesFromUpgradeCode(Guid upgradeCode, IBaseRegistry registry)
        {
            List<Guid> productCodes = new List<Guid>();
            string encodedUpgradeCode = EncodeGuid(upgradeCode);
            string upgradeCodeKeyName = $@"SOFTWARE\Microsoft\Windows\CurrentVersion\Installer\UpgradeCodes\" + encodedUpgradeCode;
            using (var key = registry.GetRegistryKey(RegistryHive.LocalMachine, upgradeCodeKeyName, false))
            {
                if (key != null)
                {
                    var valueNames = key.GetValueNames();
                    foreach (var encodedProductCode in valueNames)
                    {
                        // Each value name under the key is read as an encoded product code; a name
                        // that is not 32 characters makes DecodeGuid throw, and that exception
                        // leaves this method.
                        productCodes.Add(DecodeGuid(encodedProductCode));
                    }
                }
            }
            return productCodes;
        }

        public static string EncodeGuid(Guid guid)
        {
            // Default Guid text has groups of 8, 4, 4, 4 and 12 hex digits; joined without hyphens
            // they give 32 characters.
            string guidString = guid.ToString();
            var GuidSections = guidString.Split('-');
            var sb = new StringBuilder();
            sb.Append(CrossSolutionCommon.Reverse(GuidSections[0]));
            sb.Append(CrossSolutionCommon.Reverse(GuidSections[1]));
            sb.Append(CrossSolutionCommon.Reverse(GuidSections[2]));
            sb.Append(CrossSolutionCommon.PairwiseReverse(GuidSections[3]));
            sb.Append(CrossSolutionCommon.PairwiseReverse(GuidSections[4]));
            return sb.ToString();
        }

        public static Guid DecodeGuid(string encodedGuid)
        {
            // Only the 32-character packed form is accepted, matching what EncodeGuid produces.
            if(encodedGuid.Length != 32)
            {
                throw new Exception();
            }
            string section1 = encodedGuid.Substring(0, 8);
            string section2 = encodedGuid.Substring(8, 4);
            string section3 = encodedGuid.Substring(12, 4);
            string section4 = encodedGuid.Substring(16, 4);
            // Lengths 8, 4, 4, 4 and 12 mirror the hyphen groups, and each gets the same helper
            // that EncodeGuid applied to it.
            string section5 = encodedGuid.Substring(20);

            var sb = new StringBuilder();
            sb.Append(CrossSolutionCommon.Reverse(section1));
            sb.Append(CrossSolutionCommon.Reverse(section2));
            sb.Append(CrossSolutionCommon.Reverse(section3));
            sb.Append(CrossSolutionCommon.PairwiseReverse(section4));
            sb.Append(CrossSolutionCommon.PairwiseReverse(section5));
            // The rebuilt 32 hex digits have no hyphens, a form the Guid string constructor
            // accepts.
            return new Guid(sb.ToString());
        }
    }
}
