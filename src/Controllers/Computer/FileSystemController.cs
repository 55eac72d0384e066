/*
 * Answers questions about paths by asking the file system directly. Link and reparse-point checks
 * share one attribute test, hard links use the Mono.Unix link count, and access checks actually
 * list or write in the directory. The access probes catch every exception and return its message
 * through the out parameter instead of throwing.
 */
using System;
using System.IO;
using System.Linq;
using Intel.DSA.CommonCore.Interfaces;
using Mono.Unix;

namespace Intel.DSA.CommonCore.Controllers.Computer
{
    /// <summary>
    /// File-system checks on the machine the library runs on (Mono: symbolic links show as reparse points).
    /// </summary>
    public class FileSystemController : IFileSystem
    {
        public string GetCommonApplicationDataFolder()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        }

        /// <summary>
        /// True when the path is a directory junction (a directory that is a reparse point).
        /// </summary>
        public bool JunctionPointExists(string path)
        {
            // Checking existence first gives false for a missing path, instead of the exception
            // File.GetAttributes raises.
            return Directory.Exists(path) && HasReparsePoint(path);
        }

        public bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        public bool FileExists(string path)
        {
            return File.Exists(path);
        }

        /// <summary>
        /// Like the other reparse-point checks, this has no existence test of its own, so a missing
        /// path throws.
        /// </summary>
        public bool FileIsSymbolicLink(string path)
        {
            return HasReparsePoint(path);
        }

        public bool FileHasReparsePoint(string path)
        {
            return HasReparsePoint(path);
        }

        public bool FileHasHardLinks(string path)
        {
            // A count above one means the file's data has at least one other name.
            return new UnixFileInfo(path).LinkCount > 1;
        }

        public bool DirectoryIsSymbolicLink(string path)
        {
            return HasReparsePoint(path);
        }

        public bool DirectoryHasReparsePoint(string path)
        {
            return HasReparsePoint(path);
        }

        public bool DirectoryIsAbsolutePath(string path)
        {
            // Trailing separators are trimmed on both sides, so "C:\Data\" passes. "C:\Data\..\X"
            // resolves to "C:\X", differs from the input, and fails.
            return Path.IsPathRooted(path) && string.Equals(Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar), path.TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase);
        }

        public bool DirectoryIsUnc(string path)
        {
            return Uri.TryCreate(path, UriKind.Absolute, out Uri uri) && uri.IsUnc;
        }

        public bool NetworkShareHasWriteAccess(string path, out string error)
        {
            return HasWriteAccess(path, out error);
        }

        public bool DirectoryHasValidHandle(string path)
        {
            return HasReadAccess(path, out _);
        }

        /// <summary>
        /// Writes and deletes a file in the directory.
        /// </summary>
        public bool HasWriteAccess(string path, out string error)
        {
            error = null;
            try
            {
                // A random name avoids overwriting an existing file. An exception in either the
                // write or the delete gives false.
                string probe = Path.Combine(path, Path.GetRandomFileName());
                File.WriteAllText(probe, string.Empty);
                File.Delete(probe);
                return true;
            }
            catch (Exception e)
            {
                error = e.Message;
                return false;
            }
        }

        public bool HasReadAccess(string path, out string error)
        {
            error = null;
            try
            {
                // Any() starts the enumeration so access errors are raised here. The result is
                // ignored, so an empty directory still counts as readable.
                Directory.EnumerateFileSystemEntries(path).Any();
                return true;
            }
            catch (Exception e)
            {
                error = e.Message;
                return false;
            }
        }

        private static bool HasReparsePoint(string path)
        {
            return (File.GetAttributes(path) & FileAttributes.ReparsePoint) != 0;
        }
    }
}
