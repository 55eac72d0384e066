/*
 * Declares a distinct Exception subclass so callers can catch this case by type; its constructors
 * only forward to the base.
 */
using System;

namespace Intel.DSA.CommonCore.Models
{
	public class DirectoryNotSafeException : Exception
	{
		public DirectoryNotSafeException() { }
		public DirectoryNotSafeException(string message) : base(message) { }
		public DirectoryNotSafeException(string message, Exception inner) : base(message, inner) { }
	}
}
