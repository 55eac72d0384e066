/*
 * Holds one operating system entry: identifiers, a build range, flags and lists relating it to
 * other entries. Only some fields feed GetHashCode, so Name, IntelId, EpmId and the lists never
 * change the hash.
 */
using System;
using System.Collections.Generic;

namespace Intel.DSA.CommonCore.SharedModels
{
	public class OsDetails
	{
		public string Name { get; set; }
		public string DsaId { get; set; }
		public bool? CanMatch { get; set; } = null;
		public string Version { get; set; }
		public uint? BuildMin { get; set; } = null;
		public uint? BuildMax { get; set; } = null;
		public bool? Is64Bit { get; set; } = null;
		public bool? IsServer { get; set; } = null;
		public string IntelId { get; set; }
		public string EpmId { get; set; }
		public List<string> ExcludedBy { get; set; }
		public List<List<string>> ExpandsWith { get; set; }
		public List<string> ExpandsTo { get; set; }

		public override int GetHashCode()
		{
			// The values are joined with no separator, and nulls format as empty text, so a
			// CanMatch of null gives "" where false gives "False".
			string unique = string.Format("{0}{1}{2}{3}{4}{5}{6}", DsaId, CanMatch, Version, BuildMin, BuildMax, Is64Bit, IsServer);
			return unique.GetHashCode();
		}
	}
}
