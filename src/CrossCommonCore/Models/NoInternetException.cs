/*
 * An exception type with no members of its own, so callers can catch it apart from other failures;
 * its constructors only pass the message and inner exception to Exception.
 */
using System;

namespace Intel.DSA.CrossCommonCore.Models
{
    public class NoInternetException : Exception
    {
        public NoInternetException()
        {
        }

        public NoInternetException(string message) : base(message)
        {
        }

        public NoInternetException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
