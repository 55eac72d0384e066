// Stand-in for the WMI service (System.Management): only the members the library calls.

namespace System.Management
{
    /// <summary>
    /// A WMI namespace, e.g. root\CIMV2.
    /// </summary>
    public class ManagementScope
    {
        public ManagementScope(string path)
        {
            Path = path;
        }

        public string Path { get; }
    }
}
