using Intel.DSA.CommonCore.Helpers;


namespace Intel.DSA.CommonCore.Controllers.DownloadCenter
{
    public class ManifestComparisonController
    {
        /// <summary>
        /// CompareReleaseIdsMin is used to compare ReleaseIds against each other. It treats null ReleaseIds as MinValue. Null and empty strings release IDs mean it will not apply to any OS (considered Min value).
        /// </summary>
        /// <param name="releaseIdA">Release id to compare</param>
        /// <param name="releaseIdB">Release id to compare</param>
        /// <returns>1 if A > B, 0 if A=B, -1 if A &lt; B</returns>
        public int CompareReleaseIdsMin(string releaseIdA, string releaseIdB)
        {
            // Null or empty sorts below every id, known or unknown; two null or empty inputs
            // compare as 0.
            return CompareReleaseIds(releaseIdA, releaseIdB, int.MinValue);
        }

        /// <summary>
        /// CompareReleaseIdsMax is used to compare ReleaseIds against each other. It treats null ReleaseIds as MaxValue. Null
        /// release IDs mean it will apply to windows 10 latest version (Most advanced so it's considered Max)
        /// </summary>
        /// <param name="releaseIdA">Release id to compare</param>
        /// <param name="releaseIdB">Release id to compare</param>
        /// <returns>1 if A > B, 0 if A=B, -1 if A &lt; B</returns>
        public int CompareReleaseIdsMax(string releaseIdA, string releaseIdB)
        {
            // Here null or empty ties with any id missing from Common.Win10ReleaseIds.
            return CompareReleaseIds(releaseIdA, releaseIdB, int.MaxValue);
        }

        /// <summary>
        /// CompareReleaseIds generic purpose comparison method used by both CompareReleaseIdsMin and CompareReleaseIdsMax.
        /// </summary>
        /// <param name="releaseIdA">Release id to compare with</param>
        /// <param name="releaseIdB">Release id used for comparision</param>
        /// <param name="defaultValue">Default value to use (MinValue or MaxValue)</param>
        /// <returns>1 if A > B, 0 if A=B, -1 if A &lt; B</returns>
        private int CompareReleaseIds(string releaseIdA, string releaseIdB, int defaultValue)
        {
            int result = 0;
            var aValue = GetReleaseIdValue(releaseIdA, defaultValue);
            var bValue = GetReleaseIdValue(releaseIdB, defaultValue);
            // Compared explicitly rather than by subtracting, because values can be int.MinValue
            // or int.MaxValue and their difference would overflow.
            if (aValue > bValue)
            {
                result = 1;
            }
            else if (aValue < bValue)
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// GetReleaseIdValue creates the usable value for a comparision.
        /// </summary>
        /// <param name="releaseId">ReleaseId of the OS in question</param>
        /// <param name="defaultValue">Value to use in case the release id is null or empty.</param>
        /// <returns>Comparable int value</returns>
        private int GetReleaseIdValue(string releaseId, int defaultValue)
        {
            int resultValue;
            if (string.IsNullOrEmpty(releaseId))
            {
                resultValue = defaultValue;
            }
            else if (Common.Win10ReleaseIds.IndexOf(releaseId) == -1)
            {
                // A non-empty id missing from Common.Win10ReleaseIds ranks above every listed id,
                // and ties with null or empty input under CompareReleaseIdsMax.
                resultValue = int.MaxValue;
            }
            else
            {
                // The position in Common.Win10ReleaseIds is the rank, so the order of that list
                // decides which release is greater.
                resultValue = Common.Win10ReleaseIds.IndexOf(releaseId);
            }
            return resultValue;
        }
    }
}
