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
                    return FileExtensionType.Unknown;

                if (Name.EndsWith(FileExtensionType.exe.GetDescription(), StringComparison.OrdinalIgnoreCase))
                {
                    return FileExtensionType.exe;
                }

                else if (Name.EndsWith(FileExtensionType.msi.GetDescription(), StringComparison.OrdinalIgnoreCase))
                {
                    return FileExtensionType.msi;
                }
                else if (Name.EndsWith(FileExtensionType.bin.GetDescription(), StringComparison.OrdinalIgnoreCase))
                {
                    return FileExtensionType.bin;
                }

                else if (Name.EndsWith(FileExtensionType.inf.GetDescription(), StringComparison.OrdinalIgnoreCase))
                {
                    return FileExtensionType.inf;
                }

                return FileExtensionType.Unknown;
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
