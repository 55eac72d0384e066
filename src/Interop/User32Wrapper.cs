using System.Runtime.InteropServices;

namespace Intel.DSA.CommonCore.Interop
{
    /// <summary>
    /// P/Invoke declarations of user32
    /// </summary>
    public static class User32Wrapper
    {
        /// <summary>
        /// index is an SM_ metric constant. The result is 0 when the call fails.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int GetSystemMetrics(int index);
    }
}
