/*
 * Reports a Windows shutdown in progress when the SM_SHUTTINGDOWN system metric is nonzero.
 */
using System.Diagnostics.CodeAnalysis;

namespace Intel.DSA.CommonCore.Interop
{
    public class User32Controller
    {
        private const int SM_SHUTTINGDOWN = 0x2000;

        public bool IsSystemShuttingDown()
        {
            return User32Wrapper.GetSystemMetrics(SM_SHUTTINGDOWN) != 0;
        }
    }
}
