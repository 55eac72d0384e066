/*
 * Models operating-system entries for data-contract serialization and a list-backed collection of
 * them in which DsaId serves as the lookup key. OsDetails holds an entry's identity, version,
 * build range, flags and expansion lists. OsDetailsCollection wraps a List, adds lookups by DsaId
 * or IntelId, and merges or subtracts other collections by DsaId. OsDetailsFile wraps one
 * collection as a single root object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Intel.DSA.CrossCommonCore.Models
{
    [DataContract]
    public class OsDetails
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string DsaId { get; set; }
        [DataMember]
        public bool? CanMatch { get; set; }
        [DataMember]
        public string Version { get; set; }
        [DataMember]
        public uint? BuildMin { get; set; }
        [DataMember]
        public uint? BuildMax { get; set; }
        [DataMember]
        public bool? Is64Bit { get; set; }
        [DataMember]
        public bool? IsServer { get; set; }
        [DataMember]
        public string IntelId { get; set; }
        [DataMember]
        public string EpmId { get; set; }
        [DataMember]
        public List<string> ExcludedBy { get; set; }
        [DataMember]
        public List<List<string>> ExpandsWith { get; set; }
        [DataMember]
        public List<string> ExpandsTo { get; set; }

        /// <summary>
        /// The hash is built from the text of DsaId, CanMatch, Version, both build bounds and both
        /// flags, with null values giving empty text. Because Equals is not overridden, Contains
        /// and Remove still compare references. Adjacent fields can blur together: BuildMin 1 with
        /// BuildMax 23 and BuildMin 12 with BuildMax 3 both produce "123".
        /// </summary>
        public override int GetHashCode() => $"{DsaId}{CanMatch}{Version}{BuildMin}{BuildMax}{Is64Bit}{IsServer}".GetHashCode();
    }
    public class OsDetailsCollection : ICollection<OsDetails>
    {
        protected List<OsDetails> _osList;
        public int Count => _osList.Count;
        public bool IsReadOnly => false;
        public void Add(OsDetails item) { _osList.Add(item); }
        /// <summary>
        /// A null collection is skipped here.
        /// </summary>
        public void AddRange(OsDetailsCollection items) { if(items != null) AddRange(items.ToList()); }
        public void AddRange(List<OsDetails> items)
        {
            foreach (var add in items)
            {
                Add(add);
            }
        }
        public void Clear() { _osList.Clear(); }
        public bool Contains(OsDetails item) => _osList.Contains(item);
        public void CopyTo(OsDetails[] array, int arrayIndex) { _osList.CopyTo(array, arrayIndex); }
        public IEnumerator<OsDetails> GetEnumerator() => _osList.GetEnumerator();
        public bool Remove(OsDetails item) => _osList.Remove(item);
        IEnumerator IEnumerable.GetEnumerator() => _osList.GetEnumerator();
        public OsDetails this[int index]
        {
            get => _osList[index];
            set { _osList[index] = value; }
        }

        public OsDetailsCollection() => _osList = new List<OsDetails>();
        public OsDetailsCollection(OsDetails item) : this() => Add(item);
        public OsDetailsCollection(List<OsDetails> items) : this() => AddRange(items);
        public OsDetailsCollection(OsDetailsCollection items) : this() => AddRange(items);
        /// <summary>
        /// Returns true when at least one entry has this DsaId; a null argument matches entries
        /// whose DsaId is null.
        /// </summary>
        public bool ContainsId(string dsaId) => (from o in _osList where o.DsaId == dsaId select o).ToList().Count() > 0;
        /// <summary>
        /// Single throws when no entry or more than one entry matches, so callers check ContainsId
        /// first and rely on DsaId being unique.
        /// </summary>
        public OsDetails FindByDsaId(string dsaId) => (from o in _osList where o.DsaId == dsaId select o).Single();
        public OsDetails FindByIntelId(string intelId) => (from o in _osList where o.IntelId == intelId select o).Single();

        /// <summary>
        /// Adds only entries whose DsaId is not yet present and returns true if any were added.
        /// Each check sees the earlier adds, so an id repeated in addList is added once.
        /// </summary>
        public bool AddCollection(OsDetailsCollection addList)
        {
            var retVal = false;
            if(addList.Count > 0)
            {
                foreach(var detection in addList)
                {
                    if (!ContainsId(detection.DsaId))
                    {
                        Add(detection);
                        retVal = true;
                    }
                }
            }
            return retVal;
        }
        /// <summary>
        /// Removes the stored entry that has the same DsaId, not the passed object, and returns
        /// true if any entry was removed.
        /// </summary>
        public bool RemoveCollection(OsDetailsCollection removeList)
        {
            var retVal = false;
            if (removeList.Count > 0)
            {
                foreach (var detection in removeList)
                {
                    if (ContainsId(detection.DsaId))
                    {
                        Remove(FindByDsaId(detection.DsaId));
                        retVal = true;
                    }
                }
            }
            return retVal;
        }
    }
    public class OsDetailsFile
    {
        /// <summary>
        /// This stays null after the parameterless constructor.
        /// </summary>
        public OsDetailsCollection OperatingSystems { get; set; }
        public OsDetailsFile() { }
        public OsDetailsFile(OsDetailsCollection operatingSystems) => OperatingSystems = operatingSystems;
    }
}
