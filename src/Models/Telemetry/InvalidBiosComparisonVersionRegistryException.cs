using System;

namespace Intel.DSA.CommonCore.Models.Telemetry
{
	/// <summary>
	/// DSA-24411 DSA-24414
	/// Cannot determine individual Driver from the next set of registry entries
	/// HKLM\Software\Intel\DSA\BiosComparison\BiosVersions
	/// </summary>
	public class InvalidBiosComparisonVersionRegistryException : Exception
	{
		/// <summary>
		/// Uses an empty message instead of the default Exception text, so Message reads blank when
		/// thrown without arguments.
		/// </summary>
		public InvalidBiosComparisonVersionRegistryException()
			: base(String.Empty)
		{
		}

		public InvalidBiosComparisonVersionRegistryException(string message) : base(message) { }

		public InvalidBiosComparisonVersionRegistryException(string message, Exception inner) : base(message, inner) { }
	}

}
