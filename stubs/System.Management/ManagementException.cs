// Stand-in for the WMI service (System.Management): only the members the library calls.

namespace System.Management
{
    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message)
        {
        }
    }
}
