/*
 * Language choices with explicit integer values: specific languages run from En at 0 upward, while
 * SystemDefault is -1 and Pig is -2.
 */
namespace Intel.DSA.CommonCore.Models
{
    public enum LanguageSetting
    {
        Pig = -2,
        SystemDefault = -1,
        En = 0,
        Fr = 1,
        De = 2,
        Es = 3,
        It = 4,
        PtBr = 5,
        Ja = 6,
        Ru = 7,
        Ko = 8,
        ZhCn = 9,
        ZhTw = 10,
        Id = 11,
        Pl = 12,
        Th = 13,
        Tr = 14,
        Vi = 15,
    }
}
