/*
 * Wraps a mutable list of OsDetails as an ICollection and adds lookup by DsaId or IntelId, plus
 * bulk merge and removal keyed on DsaId. Add and AddRange append without any check, so duplicate
 * entries can occur. AddCollection skips ids that are already present, while RemoveCollection
 * removes one matching entry per item. Every constructor first creates the backing list through
 * the parameterless constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Intel.DSA.CommonCore.SharedModels
{
	public class OsDetailsCollection : ICollection<OsDetails>
	{
		#region Public Properties

		public OsDetails this[int index]
		{
			get { return _osList[index]; }
			set { _osList[index] = value; }
		}
		public int Count
		{
			get { return _osList.Count; }
		}
		public bool IsReadOnly
		{
			get { return false; }
		}

		#endregion

		#region Constructors

		public OsDetailsCollection()
		{
			_osList = new List<OsDetails>();
		}
		public OsDetailsCollection(OsDetails item) : this()
		{
			Add(item);
		}
		public OsDetailsCollection(List<OsDetails> items) : this()
		{
			AddRange(items);
		}
		public OsDetailsCollection(OsDetailsCollection items) : this()
		{
			AddRange(items);
		}

		#endregion

		#region Protected Fields

		protected List<OsDetails> _osList;
		
		#endregion

		#region Public Methods

		public void Add(OsDetails item)
		{
			_osList.Add(item);
		}
		public void AddRange(OsDetailsCollection items)
		{
			if (items != null)
			{
				// A null collection is ignored here, while the List overload below would throw
				// when it enumerates a null list.
				AddRange(items.ToList());
			}
		}
		public void AddRange(List<OsDetails> items)
		{
			foreach (OsDetails item in items)
			{
				Add(item);
			}
		}
		public void Clear()
		{
			_osList.Clear();
		}
		public bool Contains(OsDetails item)
		{
			return _osList.Contains(item);
		}
		public bool ContainsId(string dsaId)
		{
			var list = _osList.Where(o => o.DsaId == dsaId).ToList();
			return list.Count > 0;
		}
		public void CopyTo(OsDetails[] array, int arrayIndex)
		{
			_osList.CopyTo(array, arrayIndex);
		}
		public OsDetails FindByDsaId(string dsaId)
		{
			// Single throws InvalidOperationException when no entry or more than one entry has the
			// id, so callers check ContainsId first when the id may be absent.
			return _osList.Single(o => o.DsaId == dsaId);
		}
		public OsDetails FindByIntelId(string intelId)
		{
			return _osList.Single(o => o.IntelId == intelId);
		}
		public IEnumerator<OsDetails> GetEnumerator()
		{
			return _osList.GetEnumerator();
		}
		public bool Remove(OsDetails item)
		{
			return _osList.Remove(item);
		}

		/// <summary>
		/// Add Missing OS Details to Collection
		/// </summary>
		/// <param name="addList">OS Details to Add</param>
		/// <returns>True if any items were added, false if not</returns>
		public bool AddCollection(OsDetailsCollection addList)
		{
			bool returnValue = false;
			// A null addList throws here, and an empty one returns false.
			if (addList.Count > 0)
			{
				foreach (OsDetails addItem in addList)
				{
					// The id is checked against the list as it grows, so if two items in addList
					// share a DsaId, only the first is added.
					if (!ContainsId(addItem.DsaId))
					{
						Add(addItem);
						returnValue = true;
					}
				}
			}
			return returnValue;
		}

		/// <summary>
		/// Remove OS Details from Collection
		/// </summary>
		/// <param name="removeList">OS Details to Remove</param>
		/// <returns>True if any items were removed, false if not</returns>
		public bool RemoveCollection(OsDetailsCollection removeList)
		{
			bool returnValue = false;
			if (removeList.Count > 0)
			{
				foreach (OsDetails removeItem in removeList)
				{
					if (ContainsId(removeItem.DsaId))
					{
						// FindByDsaId throws if several entries share the id, and each call here
						// removes only one entry.
						Remove(FindByDsaId(removeItem.DsaId));
						returnValue = true;
					}
				}
			}
			return returnValue;
		}

		#endregion

		#region IEnumerable

		IEnumerator IEnumerable.GetEnumerator()
		{
			return _osList.GetEnumerator();
		}

		#endregion
	}
}
