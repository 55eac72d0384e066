/*
 * Returns a PathSafetyEnum verdict on a file or directory path, optionally checking its parent
 * directories as well. It also creates a named directory under a parent with either local-system
 * or all-access rights, and reports success as a bool.
 */
using Intel.DSA.CommonCore.Enums;

namespace Intel.DSA.CommonCore.Interfaces
{
    public interface IFileSystemSafety
    {
        PathSafetyEnum IsFileSafe(string path, bool checkParentDirectories = false);
        PathSafetyEnum IsDirectorySafe(string path, bool checkParentDirectories = false);
        bool CreateLocalSystemDirectory(string parentDirectory, string directoryName);
        bool CreateAllAccessDirectory(string parentDirectory, string directoryName);
    }
}
