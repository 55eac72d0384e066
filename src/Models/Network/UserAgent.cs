/*
 * Holds the parts of a user-agent description and builds a parenthesized Comment string from four
 * of them. ProgramName and ProgramVersion are plain settable values that Comment does not read.
 */
using System.Text;

namespace Intel.DSA.CommonCore.Models.Network
{
    public class UserAgent
    {
        public string ProgramName { get; set; }
        public string ProgramVersion { get; set; }
        public string InvokedProgram { get; set; }
        public string RequestInitiator { get; set; }
        public string InstalledDsaVersion { get; set; }
        public string InstallationId { get; set; }
        public string Comment
        {
            get
            {
                StringBuilder comment = new StringBuilder();
                if (!string.IsNullOrEmpty(InvokedProgram))
                {
                    comment.Append(InvokedProgram);
                }
                comment.Append('/');
                if (!string.IsNullOrEmpty(RequestInitiator))
                {
                    comment.Append(RequestInitiator);
                }
                comment.Append('/');
                if (!string.IsNullOrEmpty(InstalledDsaVersion))
                {
                    comment.Append(InstalledDsaVersion);
                }
                comment.Append('/');
                if (!string.IsNullOrEmpty(InstallationId))
                {
                    comment.Append(InstallationId);
                }
                // Each field is appended only when it is non-empty, but the slash after each of
                // the first three is always added, so positions stay fixed from the left and
                // TrimEnd strips only trailing slashes. Example: InvokedProgram "A",
                // RequestInitiator "B" and the rest empty builds "A/B//", which becomes "(A/B)".
                // With only RequestInitiator "B" the builder holds "/B//", which gives "(/B)".
                return comment.Length == 0 ? string.Empty : $"({comment.ToString().TrimEnd('/')})";
            }
        }
    }
}
