/*
 * Wraps an OsDetailsCollection in OperatingSystems. The parameterless constructor leaves it null,
 * and the other constructor stores the given reference.
 */
using Intel.DSA.CommonCore.Controllers;

namespace Intel.DSA.CommonCore.SharedModels
{
	public class OsDetailsFile
	{
		#region Public Properties

		public OsDetailsCollection OperatingSystems { get; set; }

		#endregion

		#region Constructors

		public OsDetailsFile()
		{
		}
		public OsDetailsFile(OsDetailsCollection operatingSystems)
		{
			OperatingSystems = operatingSystems;
		}

		#endregion
	}
}
