// Stand-in for the WMI service (System.Management): only the members the library calls.

using System.Collections.Generic;

namespace System.Management
{
    public class ManagementObject : ManagementBaseObject
    {
        public ManagementObject(string relativePath, IEnumerable<PropertyData> properties) : base(properties)
        {
            Path = new ManagementPath(relativePath);
        }

        public ManagementPath Path { get; }
    }
}
