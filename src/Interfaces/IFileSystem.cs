/*
 * File-system queries behind an interface: the common application-data folder, existence checks,
 * link, reparse-point and hard-link checks, and whether a path is absolute or UNC. It also checks
 * read and write access and whether a directory handle is valid. The access checks also give back
 * an error text through an out parameter.
 */
namespace Intel.DSA.CommonCore.Interfaces
{
    public interface IFileSystem
    {
        string GetCommonApplicationDataFolder();
        bool JunctionPointExists(string path);
        bool DirectoryExists(string path);
        bool FileExists(string path);
        bool FileIsSymbolicLink(string path);
        bool FileHasReparsePoint(string path);
        bool FileHasHardLinks(string path);
        bool DirectoryIsSymbolicLink(string path);
        bool DirectoryHasReparsePoint(string path);
        bool DirectoryIsAbsolutePath(string path);
        bool DirectoryIsUnc(string path);
        bool NetworkShareHasWriteAccess(string path, out string error);
        bool DirectoryHasValidHandle(string path);
        bool HasWriteAccess(string path, out string error);
        bool HasReadAccess(string path, out string error);
    }
}
