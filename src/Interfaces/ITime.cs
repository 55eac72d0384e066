/*
 * Current UTC time, which a caller can also set through SetDateTime.
 */
using System;

namespace Intel.DSA.CommonCore.Interfaces
{
    public interface ITime
    {
        DateTime UtcNow { get; }
        void SetDateTime(DateTime utcNow);
    }
}
