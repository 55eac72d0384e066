/*
 * Win32 calls that switch WOW64 file-system redirection off and back on for the calling thread.
 */
using System;
using System.Runtime.InteropServices;

namespace Intel.DSA.CommonCore.Interop
{
    /// <summary>
    /// P/Invoke declarations of kernel32
    /// </summary>
    public static class Kernel32Wrapper
    {
        /// <summary>
        /// The value returned through oldValue must be passed to the revert call.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool Wow64DisableWow64FsRedirection(ref IntPtr oldValue);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool Wow64RevertWow64FsRedirection(IntPtr oldValue);
    }
}
