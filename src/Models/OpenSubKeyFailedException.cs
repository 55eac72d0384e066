/*
 * Both the class and its constructors are internal, so only code in this assembly can construct it
 * or name its type.
 */
using System;

namespace Intel.DSA.CommonCore.Models
{
	class OpenSubKeyFailedException : Exception
	{
		internal OpenSubKeyFailedException() { }
		internal OpenSubKeyFailedException(string message) : base(message) { }
		internal OpenSubKeyFailedException(string message, Exception inner) : base(message, inner) { }
	}
}
