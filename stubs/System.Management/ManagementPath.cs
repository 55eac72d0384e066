// Stand-in for the WMI service (System.Management): only the members the library calls.

namespace System.Management
{
    public class ManagementPath
    {
        public ManagementPath(string relativePath)
        {
            RelativePath = relativePath;
        }

        /// <summary>
        /// Class and key of the instance, e.g. Win32_Process.Handle="42".
        /// </summary>
        public string RelativePath { get; }
    }
}
