/*
 * Fields shared by both install history entry types, the stored record and the display entry. Id
 * is unsigned, so it cannot hold negative values, and Size is a long.
 */
using System;
using System.Text.Json;

namespace DSAClientCore.Models
{
    /// <summary>
    /// Base class for install history entries
    /// </summary>
    public class InstallHistoryEntryBase
    {
        public uint Id { get; set; }
        public string Name { get; set; }
        public string Version { get; set; }
        public string ReleaseDate { get; set; }
        public long Size { get; set; }
        public string Description { get; set; }
        public string Link { get; set; }
        public string ErrorCodeLink { get; set; }
        public string Status { get; set; }
    }
}
