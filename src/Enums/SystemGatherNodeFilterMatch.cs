/*
 * Chooses whether a filter match must be exact or a containment match; Exact is the zero default.
 */
namespace Intel.DSA.CommonCore.Enums;

public enum SystemGatherNodeFilterMatch { Exact, Contains }
