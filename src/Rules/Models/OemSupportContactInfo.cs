using System;
using System.Collections.Generic;

namespace Intel.DSA.CommonCore.Rules.Models
{
    public class OemSupportContactInfo
    {
        public string Name { get; set; }
        public Uri SupportUri { get; set; }
        public Uri SoftwareUri { get; set; }

        public List<string> NameMatchPatterns { get; set; }

        /* Software is principally for downloading vendor-provided software,
         * but there are cases where we need to direct users to download software
         * (e.g. DSA or an Intel driver) from the system OEM because it isn't 
         * available elsewhere, so we need such an OEM to also have a SupportLink
         * that we can use. This simply redirects to OEM to SupportUri if that is
         * all that is available, and to SoftwareUri if available.
         */
        public Uri OemUri => SoftwareUri != null ? SoftwareUri : SupportUri;

        /// <summary>
        /// Leaves NameMatchPatterns and both Uris null.
        /// </summary>
        public OemSupportContactInfo()
        {
        }
        /// <summary>
        /// json.Patterns must be non-null or this throws. A blank link leaves its Uri null, while a
        /// malformed or relative link makes the Uri constructor throw UriFormatException.
        /// </summary>
        public OemSupportContactInfo(OemSupportContactInfoJson json)
        {
            Name = json.Name;

            if (!string.IsNullOrWhiteSpace(json.SupportLink))
            {
                SupportUri = new Uri(json.SupportLink);
            }
            if (!string.IsNullOrWhiteSpace(json.SoftwareLink))
            {
                SoftwareUri = new Uri(json.SoftwareLink);
            }

            // Builds a new list, so later changes to json.Patterns do not reach this instance.
            NameMatchPatterns = new List<string>(json.Patterns.Count);
            foreach (var pattern in json.Patterns)
            {
                NameMatchPatterns.Add(string.Copy(pattern));
            }
        }
    }

    public class OemSupportContactInfoJson
    {
        public string Name { get; set; }
        public string SupportLink { get; set; }
        public string SoftwareLink { get; set; }
        public List<string> Patterns { get; set; }

        public OemSupportContactInfoJson()
        {
        }
    }
}
