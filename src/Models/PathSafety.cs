/*
 * Explicit codes 1 to 10 classify a checked path by its kind, its links, its reparse points and
 * type mismatches, or report an exception.
 */
namespace Intel.DSA.CommonCore.Models
{
    public enum PathSafetyEnum
    {
        SafeDirectory = 1,
        DirectorySymbolicLink = 2,
        DirectoryReparsePoint = 3,
        DirectoryIsFile = 4,
        SafeFile = 5,
        FileSymbolicLink = 6,
        FileHardLink = 7,
        FileReparsePoint = 8,
        FileIsDirectory = 9,
        Exception = 10,
    }
}
