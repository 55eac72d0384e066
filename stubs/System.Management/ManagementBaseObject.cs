// Stand-in for the WMI service (System.Management): only the members the library calls.

using System.Collections.Generic;
using System.Linq;

namespace System.Management
{
    public class ManagementBaseObject
    {
        public ManagementBaseObject(IEnumerable<PropertyData> properties)
        {
            Properties = properties.ToList();
        }

        public List<PropertyData> Properties { get; }

        /// <summary>
        /// The value of a property; the name is case-insensitive.
        /// </summary>
        public object this[string propertyName]
        {
            get
            {
                var property = Properties.FirstOrDefault(p => string.Equals(p.Name, propertyName, StringComparison.OrdinalIgnoreCase));
                if (property == null)
                {
                    throw new ManagementException("Not found: " + propertyName);
                }

                return property.Value;
            }
        }
    }
}
