using System.Collections.Generic;
using System.Text.Json;

namespace DSAClientCore.Models
{
    public class AllDownloadsStatus
    {
        /// <summary>
        /// List of downloads that have in progress download activity or have download output that has not yet been consumed by the UI
        /// </summary>
        public List<DownloadStatus> Downloads { get; set; }

        public override string ToString() => JsonSerializer.Serialize(this);

        /// <summary>
        /// Returns null for null, empty or whitespace input instead of throwing. Names match
        /// case-insensitively, so JSON written by ToString with declared names binds, and so does
        /// camelCase.
        /// </summary>
        public static AllDownloadsStatus FromJson(string json)
        {
            AllDownloadsStatus retval = null;
            if (!string.IsNullOrWhiteSpace(json))
            {
                JsonSerializerOptions jsonOptions = new JsonSerializerOptions()
                {
                    PropertyNameCaseInsensitive = true
                };
                retval = JsonSerializer.Deserialize<AllDownloadsStatus>(json, jsonOptions);
            }
            return retval;
        }
    }
}
