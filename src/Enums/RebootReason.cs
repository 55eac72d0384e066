/*
 * Bit flags on a 64-bit base; a value of 3 means a restart was both initiated and required.
 */
using System;

namespace Intel.DSA.CommonCore.Enums;

[Flags]
public enum RebootReason : ulong
{
    None = 0,
    RestartInitiated = 1,
    RestartRequired = 1 << 1,
}
