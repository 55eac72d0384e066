/*
 * Groups the enums that describe download content: deployment environment, file kind, host, file
 * language and target operating system. Most members carry a Description attribute holding display
 * text, read through System.ComponentModel. Members such as each Unknown have none. Unknown comes
 * first in FileType, LanguageCode and OperatingSystem, so it is the value 0 and the default of an
 * unset field of those types.
 */
using System.ComponentModel;

namespace Intel.DSA.CommonCore.Models
{
    public class DownloadCenterTypes
    {
        /// <summary>
        /// Numbering starts at 1, so an unset Environment field (0) matches no named member.
        /// </summary>
        public enum Environment
        {
            Development = 1,
            Test = 2,
            Production = 3
        }

        public enum FileType
        {
            Unknown,

            [Description("Download")]
            Download,

            [Description("Read Me")]
            ReadMe,

            [Description("Release Notes")]
            ReleaseNotes,

            [Description("DSA Manifest")]
            DSAManifest,
        }

        /// <summary>
        /// The only member is 1, so an unset Host value of 0 matches no named member.
        /// </summary>
        public enum Host
        {
            DownloadCenter = 1
        }

        /// <summary>
        /// Members after Unknown are numbered by position, so inserting one in the middle shifts
        /// the stored number of every later code.
        /// </summary>
        public enum LanguageCode
        {
            Unknown,

            [Description("English")]
            eng,      // English

            [Description("Chinese Simplified")]
            zho,      // Chinese Simplified

            [Description("Multi-Language")]
            a08,      // Multi-language

            [Description("Chinese Traditional")]
            zht,      // Chinese Traditional

            [Description("French")]
            fra,      // French

            [Description("German")]
            deu,      // German

            [Description("Italian")]
            ita,      // Italian

            [Description("Japanese")]
            jpn,      // Japanese

            [Description("Korean")]
            kor,      // Korean

            [Description("Polish")]
            pol,      // Polish

            [Description("Portuguese")]
            por,      // Portuguese

            [Description("Russian")]
            rus,      // Russian

            [Description("Spanish")]
            spa,      // Spanish

            [Description("Castilian Spanish")]
            a03,      // Castilian Spanish
        }

        /// <summary>
        /// Each named system has a fixed explicit value, so members can be reordered but not
        /// renumbered. A number cast to this type names a system only when it equals one of these
        /// values exactly.
        /// </summary>
        public enum OperatingSystem
        {
            Unknown,

            [Description("Windows® Vista, 32-bit")]
            WindowsVista_32bit = 42031,

            [Description("Windows® Vista, 64-bit")]
            WindowsVista_64bit = 42016,

            [Description("Windows® 7, 32-bit")]
            Windows7_32bit = 42655,

            [Description("Windows® 7, 64-bit")]
            Windows7_64bit = 42656,

            [Description("Windows® 8, 32-bit")]
            Windows8_32bit = 66975,

            [Description("Windows® 8, 64-bit")]
            Windows8_64bit = 66976,

            [Description("Windows® 8.1, 32-bit")]
            Windows81_32bit = 75237,

            [Description("Windows® 8.1, 64-bit")]
            Windows81_64bit = 75941,

            [Description("Windows® 10, 32-bit")]
            Windows10_32bit = 88001,

            [Description("Windows® 10, 64-bit")]
            Windows10_64bit = 88002,

            [Description("Windows® Server 2008 R2")]
            WindowsServer2008R2 = 66857,

            [Description("Windows® Server 2012")]
            WindowsServer2012 = 78186,

            [Description("Windows® Server 2012 R2")]
            WindowsServer2012R2 = 77654,

            [Description("Windows® Server 2016")]
            WindowsServer2016 = 95957,
        }
    }
}
