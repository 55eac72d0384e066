/*
 * Machine summary for the UI: a name plus three string-to-string maps. The constructor creates
 * each map empty, but the setters allow replacing them, including with null.
 */
using System.Collections.Generic;

namespace DSAClientCore.Models
{
    public class ThisPc
    {
        public ThisPc()
        {
            this.Bios = new Dictionary<string, string>();
            this.Motherboard = new Dictionary<string, string>();
            this.OperatingSystem = new Dictionary<string, string>();
        }

        public string Name { get; set; }
        public Dictionary<string, string> Bios { get; set; }
        public Dictionary<string, string> Motherboard { get; set; }
        public Dictionary<string, string> OperatingSystem { get; set; }
    }
}
