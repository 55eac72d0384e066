using System.Collections.Generic;
using System.Text.Json;

namespace DSAClientCore.Models
{
    public class AllInstallsStatus
    {
        /// <summary>
        /// List of installs that have in progress install activity or have install output that has not yet been consumed by the UI
        /// </summary>
        public List<InstallStatus> Installs { get; set; }

        public override string ToString() => JsonSerializer.Serialize(this);

        /// <summary>
        /// Returns null for null, empty or whitespace input instead of throwing. Names match
        /// case-insensitively, so JSON written by ToString with declared names binds, and so does
        /// camelCase.
        /// </summary>
        public static AllInstallsStatus FromJson(string json)
        {
            AllInstallsStatus retval = null;
            if (!string.IsNullOrWhiteSpace(json))
            {
                JsonSerializerOptions jsonOptions = new JsonSerializerOptions()
                {
                    PropertyNameCaseInsensitive = true
                };
                retval = JsonSerializer.Deserialize<AllInstallsStatus>(json, jsonOptions);
            }
            return retval;
        }
    }
}
