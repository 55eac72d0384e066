/*
 * A settable flag and version string, defaulting to false and null.
 */
namespace DSARestService.ClientModels
{
    public class IsLatestResult
    {

        #region Properties

        public bool IsLatest { get; set; }

        public string InstalledVersion { get; set; }

        #endregion

        #region Construction

        public IsLatestResult() { }

        #endregion
    }
}
