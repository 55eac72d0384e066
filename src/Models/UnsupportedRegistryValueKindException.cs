/*
 * Declares an assembly-internal Exception subclass whose internal constructors only forward to
 * Exception, so only this assembly can construct it.
 */
using System;

namespace Intel.DSA.CommonCore.Models
{
	class UnsupportedRegistryValueKindException : Exception
	{
		internal UnsupportedRegistryValueKindException() { }
		internal UnsupportedRegistryValueKindException(string message) : base(message) { }
		internal UnsupportedRegistryValueKindException(string message, Exception inner) : base(message, inner) { }
	}
}
