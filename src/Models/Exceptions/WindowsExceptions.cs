/*
 * Two public exception types with identical shape, each deriving directly from Exception and not
 * from each other. A catch clause for FileNotSafeException therefore never catches
 * DirectoryNotSafeException. The parameterless forms leave Message at the runtime default.
 */
using System;

namespace Intel.DSA.CommonCore.Models.Exceptions
{
    public class FileNotSafeException : Exception
    {
        public FileNotSafeException()
        {
        }

        public FileNotSafeException(string message)
            : base(message)
        {
        }

        public FileNotSafeException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }

    public class DirectoryNotSafeException : Exception
    {
        public DirectoryNotSafeException()
        {
        }

        public DirectoryNotSafeException(string message)
            : base(message)
        {
        }

        public DirectoryNotSafeException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
