/*
 * Declares a public Exception subclass whose parameterless constructor passes an empty message to
 * the base rather than using the default one; the other constructors forward unchanged.
 */
using System;

namespace Intel.DSA.CommonCore.Models.Telemetry
{
	/// <summary>
	/// DSA-24411 DSA-24414
	/// Updates/Upgrades Force Initiated
	/// </summary>
	public class ForceUpgradeInitiatedException : Exception
	{
		public ForceUpgradeInitiatedException()
			: base(String.Empty)
		{
		}

		public ForceUpgradeInitiatedException(string message) : base(message) { }

		public ForceUpgradeInitiatedException(string message, Exception inner) : base(message, inner) { }
	}

}
