/*
 * Names file kinds: extension-based members carry their dotted extension as a Description, while
 * Unsupported, Installer and Recipe carry none.
 */
using System.ComponentModel;

namespace Intel.DSA.CrossCommonCore.Enums
{
	public enum FileExtensionType
	{
		Unsupported,
		[Description(".exe")]
		Exe,
		[Description(".zip")]
		Zip,
		[Description(".msi")]
		Msi,
		[Description(".reg")]
		Reg,
		[Description(".drg")]
		Drg,
		[Description(".bin")]
		Bin,
		[Description(".inf")]
		Inf,
		Installer,
		Recipe
	}
}
