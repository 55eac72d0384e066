// Stand-in for the WMI service (System.Management): only the members the library calls.

namespace System.Management
{
    /// <summary>
    /// A query for every instance of a class, given by its name or by a whole query.
    /// </summary>
    public class SelectQuery : ObjectQuery
    {
        public SelectQuery(string queryOrClassName)
            : base(queryOrClassName.TrimStart().StartsWith("select ", StringComparison.OrdinalIgnoreCase) ? queryOrClassName : "SELECT * FROM " + queryOrClassName)
        {
        }
    }
}
