/*
 * Declares a distinct Exception subclass for this case, with constructors that only forward
 * message and inner exception.
 */
using System;

namespace Intel.DSA.CommonCore.Models
{
	public class FileNotSafeException : Exception
	{
		public FileNotSafeException() { }
		public FileNotSafeException(string message) : base(message) { }
		public FileNotSafeException(string message, Exception inner) : base(message, inner) { }
	}
}
