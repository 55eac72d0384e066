// Stand-in for the WMI service (System.Management): only the members the library calls.

namespace System.Management
{
    /// <summary>
    /// A WQL query: SELECT * FROM class [WHERE property=value].
    /// </summary>
    public class ObjectQuery
    {
        public ObjectQuery(string queryString)
        {
            QueryString = queryString;
        }

        public string QueryString { get; }
    }
}
