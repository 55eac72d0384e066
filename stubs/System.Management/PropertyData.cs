// Stand-in for the WMI service (System.Management): only the members the library calls.

namespace System.Management
{
    public class PropertyData
    {
        public PropertyData(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public object Value { get; }
    }
}
