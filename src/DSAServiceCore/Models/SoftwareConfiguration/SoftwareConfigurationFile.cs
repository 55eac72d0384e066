/*
 * Describes one downloadable file of a configuration. Its Url, Hash, Size and OperatingSystems are
 * data members. Name and FileExtension are not data members: both are worked out from Url on every
 * read, and FileExtension calls Name, which parses Url again each time.
 */
using Intel.DSA.CrossCommonCore.Enums;
using Intel.DSA.CrossCommonCore.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DSAServiceCore.Models
{
    [DataContract]
    public class SoftwareConfigurationFile
    {
        public string Name
        {
            get
            {
                if (Url == null)
                    return null;
                try
                {
                    // The Uri constructor used here needs an absolute URI. A relative or malformed
                    // Url throws, and the catch turns that into null, just as a null Url does
                    // above.
                    var uri = new Uri(Url);
                    var name = uri.Segments.Last();
                    return name;
                }
                catch
                {
                    return null;
                }
            }
        }

        public FileExtensionType FileExtension
        {
            get
            {
                if (Name == null)
                    return FileExtensionType.Unsupported;

                // Suffixes are tested in the order Exe, Msi, Bin, Inf, ignoring case, and the
                // first match wins. A Name that ends in none of them is Unsupported, and so is a
                // null Name.
                if (Name.EndsWith(FileExtensionType.Exe.GetDescription(), StringComparison.OrdinalIgnoreCase))
                {
                    return FileExtensionType.Exe;
                }

                else if (Name.EndsWith(FileExtensionType.Msi.GetDescription(), StringComparison.OrdinalIgnoreCase))
                {
                    return FileExtensionType.Msi;
                }
                else if (Name.EndsWith(FileExtensionType.Bin.GetDescription(), StringComparison.OrdinalIgnoreCase))
                {
                    return FileExtensionType.Bin;
                }

                else if (Name.EndsWith(FileExtensionType.Inf.GetDescription(), StringComparison.OrdinalIgnoreCase))
                {
                    return FileExtensionType.Inf;
                }

                return FileExtensionType.Unsupported;
            }
        }

        [DataMember]
        public string Url { get; set; }

        [DataMember]
        public string Hash { get; set; }

        [DataMember]
        public long Size { get; set; }

        [DataMember]
        public List<string> OperatingSystems { get; private set; }

        public SoftwareConfigurationFile()
        {
            OperatingSystems = new List<string>();
        }
    }
}
