// Stand-in for the WMI service (System.Management): only the members the library calls.

using System.Collections;
using System.Collections.Generic;

namespace System.Management
{
    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> _objects;

        public ManagementObjectCollection(List<ManagementObject> objects)
        {
            _objects = objects;
        }

        public int Count => _objects.Count;

        public IEnumerator GetEnumerator()
        {
            return _objects.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }
}
